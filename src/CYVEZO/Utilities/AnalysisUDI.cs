/*
 * Turns scanned UDI barcode text into a UDIModel, writes application identifier elements back as
 * bracketed text, and answers product, package-level and inner-box serial questions from a MySQL
 * database through SqlSugar. AnalysisUDIString is the entry point for scans. Raw GS1-style text is
 * cut apart element by element in place, while text with a "type:" prefix is first cleaned by
 * HandleUDI and then read by SplitUDI. The database methods share no state: each builds its own
 * client from the "udi_cer_company_sqlconnection" app setting and searches the local tables before
 * the downloaded ones. GetInboxSnList answers many parents with one query, and the two-argument
 * GetInboxSn reads one parent's entry from that result.
 */
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using Entitys;
using static CYVEZO.Forms.UDI_CHECK_1;

namespace CYVEZO.Utilities
{
  /// <summary>
  /// Every member is static and there are no fields, so the methods can be called in any order; GS
  /// below means the ASCII group separator, (char) 29.
  /// </summary>
  internal class AnalysisUDI
  {
    /// <summary>
    /// Every exception is caught, so null input or a fixed-length element running past the end of
    /// the text gives null. Traced on 01 + 14 digits + 17251231 + 10A1 + GS + 21S9: UID_01 takes
    /// the 14 digits, UID_17 becomes 251231, the lot UID_10 stops at GS as A1, and UID_21 becomes
    /// S9.
    /// </summary>
    public static UDIModel AnalysisUDIString(string udi)
    {
      try
      {
        // Thrown so that null input leaves through the catch below and the method returns null.
        if (udi == null)
          throw new Exception();
        // Drops a single trailing carriage return so it is not read into the last element.
        if (udi.EndsWith("\r"))
          udi = udi.Remove(udi.Length - 1, 1);
        UDIModel udimodel2 = new UDIModel();
        UDIModelExt udiModelExt1 = new UDIModelExt();
        // A colon marks human-readable input with a label prefix, such as "UDI:(01)...", so it
        // goes through HandleUDI and SplitUDI instead of the raw parser below. A colon that opens
        // "://" (the link in AI 91) is no such prefix.
        if (HasScanPrefix(udi))
          return AnalysisUDI.SplitUDI(AnalysisUDI.HandleUDI(udi));
        // Reads the fixed-length elements 01 (14 characters) and 11 and 17 (6 each), in whatever
        // order they appear. When the text starts with 10 or 21, no branch consumes anything and
        // the check at the end of the pass breaks out, so the loop cannot spin on them.
        while (udi.StartsWith("01") || udi.StartsWith("11") || (udi.StartsWith("17") || udi.StartsWith("10")) || udi.StartsWith("21"))
        {
          string str = udi.Substring(0, 2);
          if (str != null)
          {
            if (!(str == "01"))
            {
              if (!(str == "11"))
              {
                if (str == "17")
                {
                  udimodel2.UID_17 = udi.Substring(2, 6);
                  udi = udi.Remove(0, 8);
                }
              }
              else
              {
                udimodel2.UID_11 = udi.Substring(2, 6);
                udi = udi.Remove(0, 8);
              }
            }
            else
            {
              udimodel2.UID_01 = udi.Substring(2, 14);
              udi = udi.Remove(0, 16);
            }
          }
          // Stops at a variable-length element or a separator; any other text ends the loop
          // through its condition and leaves the rest to the steps below.
          if (udi.StartsWith("10") || udi.StartsWith("21") || udi.StartsWith(char.ToString((char) 29)))
            break;
        }
        // The lot runs to the first GS or '#'; with neither, it takes the rest of the text and udi
        // becomes empty.
        if (udi.StartsWith("10"))
        {
          if (udi.IndexOf((char) 29) >= 0 || udi.IndexOf("#") >= 0)
          {
            // IndexOfAny picks whichever of GS or '#' comes first; that index is at least 2,
            // because udi starts with 10.
            udimodel2.UID_10 = udi.Substring(2, udi.IndexOfAny(new[] { (char) 29, '#' }) - 2);
            // Leaves the separator at the front of udi for the steps below.
            udi = udi.Remove(0, udimodel2.UID_10.Length + 2);
          }
          else
          {
            udimodel2.UID_10 = udi.Remove(0, 2);
            udi = udi.Remove(0, udimodel2.UID_10.Length + 2);
          }
        }
        // From here on, GS is written as '$', so any '$' already in the data also splits elements.
        // Text after a '#' is not read further, since the loop below only continues on '$'.
        if (udi.Contains(char.ToString((char) 29)))
          udi = udi.Replace(char.ToString((char) 29), "$");
        // A serial that directly follows the fixed elements has no separator in front of it; the
        // added '$' lets the same loop read it.
        if (udi.StartsWith("21"))
          udi = "$" + udi;
        // Each pass drops one '$' and reads one element up to the next '$'; an element whose
        // identifier is not listed here ends the loop, because udi then no longer starts with '$'.
        while (udi.StartsWith("$"))
        {
          udi = udi.Remove(0, 1);
          if (udi.StartsWith("21"))
          {
            // Split('$')[0] is the element up to the next separator; removing its length plus the
            // identifier leaves udi positioned at that separator.
            udimodel2.UID_21 = udi.Split('$')[0].Remove(0, 2);
            udi = udi.Remove(0, udimodel2.UID_21.Length + 2);
          }
          else if (udi.StartsWith("30"))
          {
            udiModelExt1.UID_30 = udi.Split('$')[0].Remove(0, 2);
            udi = udi.Remove(0, udiModelExt1.UID_30.Length + 2);
          }
          else if (udi.StartsWith("8012"))
          {
            udiModelExt1.UID_8012 = udi.Split('$')[0].Remove(0, 4);
            udi = udi.Remove(0, udiModelExt1.UID_8012.Length + 4);
          }
          else if (udi.StartsWith("91"))
          {
            udiModelExt1.UID_91 = udi.Split('$')[0].Remove(0, 2);
            udi = udi.Remove(0, udiModelExt1.UID_91.Length + 2);
          }
          else if (udi.StartsWith("92"))
          {
            udiModelExt1.UID_92 = udi.Split('$')[0].Remove(0, 2);
            udi = udi.Remove(0, udiModelExt1.UID_92.Length + 2);
          }
          else if (udi.StartsWith("240"))
          {
            udiModelExt1.UID_240 = udi.Split('$')[0].Remove(0, 3);
            udi = udi.Remove(0, udiModelExt1.UID_240.Length + 3);
          }
        }
        return udimodel2;
      }
      catch (Exception ex)
      {
        return null;
      }
    }

    /// <summary>
    /// Reads a UDI date in yyMMdd form, where day 00 stands for the last day of that month. Any
    /// other text throws FormatException.
    /// </summary>
    public static DateTime ParseUdiDate(string yyMMdd)
    {
      // For 250200, the yyMM parse gives the first of that February; adding one month and
      // subtracting one day gives the 28th. A null argument fails on Length before any parsing.
      return yyMMdd.Length == 6 && yyMMdd.EndsWith("00")
        ? DateTime.ParseExact(yyMMdd.Substring(0, 4), "yyMM", System.Globalization.CultureInfo.InvariantCulture).AddMonths(1).AddDays(-1)
        : DateTime.ParseExact(yyMMdd, "yyMMdd", System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Whether a scan starts with a "type:" prefix: it holds a colon, and its first colon does
    /// not open "://" (the link in AI 91), which is part of the code.
    /// </summary>
    public static bool HasScanPrefix(string code)
    {
      return code.Contains(":") && code.IndexOf(':') != code.IndexOf("://");
    }

    /// <summary>
    /// Rebuilds the extension elements as bracketed text, using [ and ] when apendLink is "[" and (
    /// and ) otherwise. For GS-separated segments 305 and 2409X it returns "(30)5(240)9X". Without
    /// a GS it returns "". Segments starting with 21 and unlisted identifiers are left out, and the
    /// segment before the first GS appears only if it starts with a listed identifier.
    /// </summary>
    public static string GetUDIExtString(string udi, string apendLink = "")
    {
      string str1 = "";
      string str2 = "(";
      string str3 = ")";
      string str4 = apendLink;
      if (str4 != null && str4 == "[")
      {
        str2 = "[";
        str3 = "]";
      }
      if (udi.Contains(char.ToString((char) 29)))
      {
        foreach (string str5 in udi.Split((char) 29))
        {
          if (!str5.StartsWith("21"))
          {
            if (str5.StartsWith("30"))
            {
              string str6 = str5.Remove(0, 2);
              str1 = str1 + str2 + "30" + str3 + str6;
            }
            else if (str5.StartsWith("8012"))
            {
              string str6 = str5.Remove(0, 4);
              str1 = str1 + str2 + "8012" + str3 + str6;
            }
            else if (str5.StartsWith("91"))
            {
              string str6 = str5.Remove(0, 2);
              str1 = str1 + str2 + "91" + str3 + str6;
            }
            else if (str5.StartsWith("92"))
            {
              string str6 = str5.Remove(0, 2);
              str1 = str1 + str2 + "92" + str3 + str6;
            }
            else if (str5.StartsWith("240"))
            {
              string str6 = str5.Remove(0, 3);
              str1 = str1 + str2 + "240" + str3 + str6;
            }
          }
        }
      }
      return str1;
    }

    /// <summary>
    /// Returns the first GS-separated segment that starts with partID, as "(partID)rest", or ""
    /// when there is no GS or no match. Matching is by prefix only, so partID "01" matches the
    /// leading segment and returns everything in it after 01, including the fixed elements and the
    /// lot.
    /// </summary>
    public static string GetUDIExtStringPart(string udi, string partID)
    {
      string str1 = "";
      string str2 = "(";
      string str3 = ")";
      if (udi.Contains(char.ToString((char) 29)))
      {
        foreach (string s in udi.Split((char) 29))
        {
          if (s.StartsWith(partID))
          {
            string str4 = s.Remove(0, partID.Length);
            str1 = str1 + str2 + partID + str3 + str4;
            break;
          }
        }
      }
      return str1;
    }

    /// <summary>
    /// Lists the serials of rows whose parent code equals udi, each as "(21)" plus the serial,
    /// joined by "\n\r" in the order the database returns them. Returns "" when the company
    /// attribute checked below is not "Y", when there are no rows, or when the query fails.
    /// </summary>
    public static string GetInboxSn(string udi)
    {
      // The connection string is read from app settings outside any try, so a missing key throws
      // to the caller; the same holds in every method here that opens a client.
      SqlSugarClient sqlSugarClient = new SqlSugarClient(new ConnectionConfig()
      {
        ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
        DbType = DbType.MySql,
        IsAutoCloseConnection = true
      });
      string str1 = "";
      if (AttributeModule.GetCompanyAttrValue("功能权限", "内盒序列号") != "Y")
        return str1;
      string str2;
      try
      {
        List<string> list1 = sqlSugarClient.Queryable<udi_udi_sc_detail>().Where((it => it.udi_udi_sc_detail_udi_parent == udi)).Select((it => it.udi_udi_sc_detail_21)).ToList();
        foreach (string item in list1)
          str1 = str1 + "(21)" + item + "\n\r";
        // TrimEnd drops the separator after the last serial, along with any line-break characters
        // at the end of that serial.
        str2 = str1.TrimEnd('\r', '\n');
      }
      catch (Exception ex)
      {
        str2 = "";
      }
      return str2;
    }

    /// <summary>
    /// Gives the same result as the list overload for a single parent: one entry holding that
    /// parent's sorted serials, or an empty list if the query fails.
    /// </summary>
    public static List<AnalysisUDI.view_udi_udi_sc_detail2> GetInboxSnList(udi_udi_sc_detail parent0)
    {
      List<udi_udi_sc_detail> source = new List<udi_udi_sc_detail>()
      {
        parent0
      };
      List<string> parent_udi_list = Enumerable.ToList(Enumerable.Select<udi_udi_sc_detail, string>((IEnumerable<udi_udi_sc_detail>) source, (Func<udi_udi_sc_detail, string>) (it => it.udi_udi_sc_detail_udi)));
      List<AnalysisUDI.view_udi_udi_sc_detail> list1 = new List<AnalysisUDI.view_udi_udi_sc_detail>();
      List<AnalysisUDI.view_udi_udi_sc_detail2> list2 = new List<AnalysisUDI.view_udi_udi_sc_detail2>();
      SqlSugarClient sqlSugarClient = new SqlSugarClient(new ConnectionConfig()
      {
        ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
        DbType = DbType.MySql,
        IsAutoCloseConnection = true
      });
      try
      {
        list1 = sqlSugarClient.Queryable<udi_udi_sc_detail>().Where((it => parent_udi_list.Contains(it.udi_udi_sc_detail_udi_parent))).Select((it => new AnalysisUDI.view_udi_udi_sc_detail()
        {
          udi = it.udi_udi_sc_detail_udi_parent,
          sn = it.udi_udi_sc_detail_21
        })).ToList();
        foreach (udi_udi_sc_detail udiUdiScDetail in source)
        {
          List<string> list4 = Enumerable.ToList(Enumerable.Select(Enumerable.OrderBy(Enumerable.Where<AnalysisUDI.view_udi_udi_sc_detail>((IEnumerable<AnalysisUDI.view_udi_udi_sc_detail>) list1, (Func<AnalysisUDI.view_udi_udi_sc_detail, bool>) (it => it.udi == udiUdiScDetail.udi_udi_sc_detail_udi)), (Func<AnalysisUDI.view_udi_udi_sc_detail, string>) (it => it.sn)), (Func<AnalysisUDI.view_udi_udi_sc_detail, string>) (it => it.sn)));
          string str = "";
          foreach (string item in list4)
            str = str + "(21)" + item + "\r\n";
          list2.Add(new AnalysisUDI.view_udi_udi_sc_detail2()
          {
            udi = udiUdiScDetail.udi_udi_sc_detail_udi,
            sn_list = str.TrimEnd('\r', '\n')
          });
        }
      }
      catch (Exception ex)
      {
      }
      return list2;
    }

    /// <summary>
    /// Fetches the children of all parents in one query, then groups them in memory. The result has
    /// one entry per parent, in parent_list order, with sn_list "" for a parent that has no
    /// children. If anything throws, the entries built so far are returned, which is an empty list
    /// when the query itself fails.
    /// </summary>
    public static List<AnalysisUDI.view_udi_udi_sc_detail2> GetInboxSnList(
      List<udi_udi_sc_detail> parent_list)
    {
      List<string> parent_udi_list = Enumerable.ToList(Enumerable.Select<udi_udi_sc_detail, string>((IEnumerable<udi_udi_sc_detail>) parent_list, (Func<udi_udi_sc_detail, string>) (it => it.udi_udi_sc_detail_udi)));
      List<AnalysisUDI.view_udi_udi_sc_detail> list1 = new List<AnalysisUDI.view_udi_udi_sc_detail>();
      List<AnalysisUDI.view_udi_udi_sc_detail2> list2 = new List<AnalysisUDI.view_udi_udi_sc_detail2>();
      SqlSugarClient sqlSugarClient = new SqlSugarClient(new ConnectionConfig()
      {
        ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
        DbType = DbType.MySql,
        IsAutoCloseConnection = true
      });
      try
      {
        // parent_udi_list.Contains becomes a membership test on the parent column in SQL, so the
        // database is queried once for the whole batch.
        list1 = sqlSugarClient.Queryable<udi_udi_sc_detail>().Where((it => parent_udi_list.Contains(it.udi_udi_sc_detail_udi_parent))).Select((it => new AnalysisUDI.view_udi_udi_sc_detail()
        {
          udi = it.udi_udi_sc_detail_udi_parent,
          sn = it.udi_udi_sc_detail_21
        })).ToList();
        foreach (udi_udi_sc_detail udiUdiScDetail in parent_list)
        {
          // Serials are sorted as strings, so "10" comes before "9".
          List<string> list4 = Enumerable.ToList(Enumerable.Select(Enumerable.OrderBy(Enumerable.Where<AnalysisUDI.view_udi_udi_sc_detail>((IEnumerable<AnalysisUDI.view_udi_udi_sc_detail>) list1, (Func<AnalysisUDI.view_udi_udi_sc_detail, bool>) (it => it.udi == udiUdiScDetail.udi_udi_sc_detail_udi)), (Func<AnalysisUDI.view_udi_udi_sc_detail, string>) (it => it.sn)), (Func<AnalysisUDI.view_udi_udi_sc_detail, string>) (it => it.sn)));
          string str = "";
          foreach (string item in list4)
            str = str + "(21)" + item + "\r\n";
          // sn_list holds "(21)" plus serial lines joined by "\r\n", with the trailing break
          // trimmed.
          list2.Add(new AnalysisUDI.view_udi_udi_sc_detail2()
          {
            udi = udiUdiScDetail.udi_udi_sc_detail_udi,
            sn_list = str.TrimEnd('\r', '\n')
          });
        }
      }
      catch (Exception ex)
      {
      }
      return list2;
    }

    /// <summary>
    /// Reads one parent's serial text from a GetInboxSnList result without touching the database.
    /// parent_udi must have an entry: otherwise Find returns null and reading sn_list throws
    /// NullReferenceException.
    /// </summary>
    public static string GetInboxSn(
      List<AnalysisUDI.view_udi_udi_sc_detail2> child_list,
      string parent_udi)
    {
      string str = child_list.Find(it => it.udi == parent_udi).sn_list;
      return str;
    }

    /// <summary>
    /// Looks up a product by a DI of any level. The search order is the local table, by the minimum
    /// sales unit, then the use unit, then the direct-marking DI, then the package DI through the
    /// package table, and after that the same order in the downloaded table. The first match wins.
    /// CPMCTYMC, GGXH and ZCZBHHZBAPZBH are answered here, errors giving ""; BZNHXYJCPBSSL is
    /// answered by GetUDIPackInfo, and any other name gives "".
    /// </summary>
    public static string GetUDIInfo(string di0, string infoName)
    {
      // The package quantity is read from the package tables, so this name skips the product
      // search entirely.
      if (infoName == "BZNHXYJCPBSSL") return GetUDIPackInfo(di0, infoName);
      UDIModel udiModel = new UDIModel()
      {
        UID_01 = di0
      };
      udi_di udiDi1 = null;
      string str1 = "";
      SqlSugarClient sqlSugarClient = new SqlSugarClient(new ConnectionConfig()
      {
        ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
        DbType = DbType.MySql,
        IsAutoCloseConnection = true
      });
      try
      {
        if (udiDi1 == null)
          udiDi1 = sqlSugarClient.Queryable<udi_di>().First((it => it.ZXXSDYCPBS == udiModel.UID_01));
        if (udiDi1 == null)
          udiDi1 = sqlSugarClient.Queryable<udi_di>().First((it => it.SYDYCPBS == udiModel.UID_01));
        if (udiDi1 == null)
          udiDi1 = sqlSugarClient.Queryable<udi_di>().First((it => it.BTCPBS == udiModel.UID_01));
        // A package DI is stored in the package table's BZCPBS; the join maps it to the product
        // row whose ZXXSDYCPBS equals that package row's di and copies that product row's fields.
        if (udiDi1 == null)
          udiDi1 = sqlSugarClient.Queryable<udi_di, udi_di_devicepackage>((a, b) => a.ZXXSDYCPBS == b.di && b.BZCPBS == udiModel.UID_01).Select((a, b) => new udi_di()
          {
            ZXXSDYCPBS = a.ZXXSDYCPBS,
            CPBSBMTXMC = a.CPBSBMTXMC,
            CPMCTYMC = a.CPMCTYMC,
            GGXH = a.GGXH,
            HCHZSB = a.HCHZSB,
            CPLX = a.CPLX,
            FLBM = a.FLBM,
            CPMS = a.CPMS,
            ZCZBHHZBAPZBH = a.ZCZBHHZBAPZBH,
            YLQXZCRBARMC = a.YLQXZCRBARMC,
            TYSHXYDM = a.TYSHXYDM,
            SCBSSFBHPH = a.SCBSSFBHPH,
            SCBSSFBHXLH = a.SCBSSFBHXLH,
            SCBSSFBHSCRQ = a.SCBSSFBHSCRQ,
            SCBSSFBHSXRQ = a.SCBSSFBHSXRQ
          }).First();
        if (udiDi1 == null)
        {
          udi_download_di udiDownloadDi = sqlSugarClient.Queryable<udi_download_di>().First((it => it.ZXXSDYCPBS == udiModel.UID_01));
          // The row found by the first query is the one copied. The second query projects only
          // that row's values, so whenever the row exists this returns it.
          if (udiDownloadDi != null)
            udiDi1 = sqlSugarClient.Queryable<udi_download_di>().Select((it => new udi_di()
            {
              ZXXSDYCPBS = udiDownloadDi.ZXXSDYCPBS,
              CPBSBMTXMC = udiDownloadDi.CPBSBMTXMC,
              CPMCTYMC = udiDownloadDi.CPMCTYMC,
              GGXH = udiDownloadDi.GGXH,
              HCHZSB = udiDownloadDi.HCHZSB,
              CPLX = udiDownloadDi.CPLX,
              FLBM = udiDownloadDi.FLBM,
              CPMS = udiDownloadDi.CPMS,
              ZCZBHHZBAPZBH = udiDownloadDi.ZCZBHHZBAPZBH,
              YLQXZCRBARMC = udiDownloadDi.YLQXZCRBARMC,
              TYSHXYDM = udiDownloadDi.TYSHXYDM,
              SCBSSFBHPH = udiDownloadDi.SCBSSFBHPH,
              SCBSSFBHXLH = udiDownloadDi.SCBSSFBHXLH,
              SCBSSFBHSCRQ = udiDownloadDi.SCBSSFBHSCRQ,
              SCBSSFBHSXRQ = udiDownloadDi.SCBSSFBHSXRQ
            })).First((it => it.ZXXSDYCPBS == udiModel.UID_01));
          if (udiDi1 == null)
          {
            udiDownloadDi = sqlSugarClient.Queryable<udi_download_di>().First((it => it.SYDYCPBS == udiModel.UID_01));
            // This Select has no filter, but every projected row carries only udiDownloadDi's
            // values, and the table holds at least that row, so First returns them.
            if (udiDownloadDi != null)
              udiDi1 = sqlSugarClient.Queryable<udi_download_di>().Select((it => new udi_di()
              {
                ZXXSDYCPBS = udiDownloadDi.ZXXSDYCPBS,
                CPBSBMTXMC = udiDownloadDi.CPBSBMTXMC,
                CPMCTYMC = udiDownloadDi.CPMCTYMC,
                GGXH = udiDownloadDi.GGXH,
                HCHZSB = udiDownloadDi.HCHZSB,
                CPLX = udiDownloadDi.CPLX,
                FLBM = udiDownloadDi.FLBM,
                CPMS = udiDownloadDi.CPMS,
                ZCZBHHZBAPZBH = udiDownloadDi.ZCZBHHZBAPZBH,
                YLQXZCRBARMC = udiDownloadDi.YLQXZCRBARMC,
                TYSHXYDM = udiDownloadDi.TYSHXYDM,
                SCBSSFBHPH = udiDownloadDi.SCBSSFBHPH,
                SCBSSFBHXLH = udiDownloadDi.SCBSSFBHXLH,
                SCBSSFBHSCRQ = udiDownloadDi.SCBSSFBHSCRQ,
                SCBSSFBHSXRQ = udiDownloadDi.SCBSSFBHSXRQ
              })).First();
          }
          if (udiDi1 == null)
          {
            udiDownloadDi = sqlSugarClient.Queryable<udi_download_di>().First((it => it.BTCPBS == udiModel.UID_01));
            if (udiDownloadDi != null)
              udiDi1 = sqlSugarClient.Queryable<udi_download_di>().Select((it => new udi_di()
              {
                ZXXSDYCPBS = udiDownloadDi.ZXXSDYCPBS,
                CPBSBMTXMC = udiDownloadDi.CPBSBMTXMC,
                CPMCTYMC = udiDownloadDi.CPMCTYMC,
                GGXH = udiDownloadDi.GGXH,
                HCHZSB = udiDownloadDi.HCHZSB,
                CPLX = udiDownloadDi.CPLX,
                FLBM = udiDownloadDi.FLBM,
                CPMS = udiDownloadDi.CPMS,
                ZCZBHHZBAPZBH = udiDownloadDi.ZCZBHHZBAPZBH,
                YLQXZCRBARMC = udiDownloadDi.YLQXZCRBARMC,
                TYSHXYDM = udiDownloadDi.TYSHXYDM,
                SCBSSFBHPH = udiDownloadDi.SCBSSFBHPH,
                SCBSSFBHXLH = udiDownloadDi.SCBSSFBHXLH,
                SCBSSFBHSCRQ = udiDownloadDi.SCBSSFBHSCRQ,
                SCBSSFBHSXRQ = udiDownloadDi.SCBSSFBHSXRQ
              })).First();
          }
          if (udiDi1 == null)
            udiDi1 = sqlSugarClient.Queryable<udi_download_di, udi_download_di_devicepackage>((a, b) => a.ZXXSDYCPBS == b.di && b.BZCPBS == udiModel.UID_01).Select((a, b) => new udi_di()
          {
            ZXXSDYCPBS = a.ZXXSDYCPBS,
            CPBSBMTXMC = a.CPBSBMTXMC,
            CPMCTYMC = a.CPMCTYMC,
            GGXH = a.GGXH,
            HCHZSB = a.HCHZSB,
            CPLX = a.CPLX,
            FLBM = a.FLBM,
            CPMS = a.CPMS,
            ZCZBHHZBAPZBH = a.ZCZBHHZBAPZBH,
            YLQXZCRBARMC = a.YLQXZCRBARMC,
            TYSHXYDM = a.TYSHXYDM,
            SCBSSFBHPH = a.SCBSSFBHPH,
            SCBSSFBHXLH = a.SCBSSFBHXLH,
            SCBSSFBHSCRQ = a.SCBSSFBHSCRQ,
            SCBSSFBHSXRQ = a.SCBSSFBHSXRQ
          }).ToList().FirstOrDefault<udi_di>();
          // No match in either table gives the empty string.
          if (udiDi1 == null)
            return str1;
        }
        if (infoName == "CPMCTYMC")
          str1 = udiDi1.CPMCTYMC ?? "";
        if (infoName == "GGXH")
          str1 = udiDi1.GGXH ?? "";
        if (infoName == "ZCZBHHZBAPZBH")
        {
          // When there are several comma-separated numbers, only the last is kept: "A,B,C" gives
          // "C", and a trailing comma gives "".
          if (udiDi1.ZCZBHHZBAPZBH != null && udiDi1.ZCZBHHZBAPZBH.Contains(","))
            udiDi1.ZCZBHHZBAPZBH = udiDi1.ZCZBHHZBAPZBH.Split(',')[((IEnumerable<string>) udiDi1.ZCZBHHZBAPZBH.Split(',')).Count<string>() - 1];
          str1 = udiDi1.ZCZBHHZBAPZBH ?? "";
        }
      }
      catch (Exception ex)
      {
      }
      return str1;
    }

    /// <summary>
    /// Returns the level of di0 from the first match, using the same search order as GetUDIInfo: a
    /// fixed label for the minimum sales unit, use unit or direct-marking DI, or the package's
    /// CPBZJB value for a package DI. Each label is written before its query's result is known and
    /// is replaced by the next step, so the matching step decides the result. If no product row is
    /// found anywhere, the result is the downloaded package table's CPBZJB, or null when that table
    /// has no row for di0.
    /// </summary>
    public static string GetDIType(string di0)
    {
      udi_di udiDi1 = null;
      string str1 = "";
      SqlSugarClient sqlSugarClient = new SqlSugarClient(new ConnectionConfig()
      {
        ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
        DbType = DbType.MySql,
        IsAutoCloseConnection = true
      });
      try
      {
        if (udiDi1 == null)
        {
          udiDi1 = sqlSugarClient.Queryable<udi_di>().First((it => it.ZXXSDYCPBS == di0));
          str1 = "最小销售单元";
        }
        if (udiDi1 == null)
        {
          udiDi1 = sqlSugarClient.Queryable<udi_di>().First((it => it.SYDYCPBS == di0));
          str1 = "使用单元";
        }
        if (udiDi1 == null)
        {
          udiDi1 = sqlSugarClient.Queryable<udi_di>().First((it => it.BTCPBS == di0));
          str1 = "本体单元";
        }
        if (udiDi1 == null)
        {
          udiDi1 = sqlSugarClient.Queryable<udi_di, udi_di_devicepackage>((a, b) => a.ZXXSDYCPBS == b.di && b.BZCPBS == di0).Select((a, b) => new udi_di()
          {
            ZXXSDYCPBS = a.ZXXSDYCPBS,
            CPBSBMTXMC = a.CPBSBMTXMC,
            CPMCTYMC = a.CPMCTYMC,
            GGXH = a.GGXH,
            HCHZSB = a.HCHZSB,
            CPLX = a.CPLX,
            FLBM = a.FLBM,
            CPMS = a.CPMS,
            ZCZBHHZBAPZBH = a.ZCZBHHZBAPZBH,
            YLQXZCRBARMC = a.YLQXZCRBARMC,
            TYSHXYDM = a.TYSHXYDM,
            SCBSSFBHPH = a.SCBSSFBHPH,
            SCBSSFBHXLH = a.SCBSSFBHXLH,
            SCBSSFBHSCRQ = a.SCBSSFBHSCRQ,
            SCBSSFBHSXRQ = a.SCBSSFBHSXRQ
          }).First();
          // Taken from the package row even when the join found no product; a later step then
          // overwrites it.
          str1 = sqlSugarClient.Queryable<udi_di_devicepackage>().Where((it => it.BZCPBS == di0)).Select((it => it.CPBZJB)).First();
        }
        if (udiDi1 == null)
        {
          udi_download_di udiDownloadDi = sqlSugarClient.Queryable<udi_download_di>().First((it => it.ZXXSDYCPBS == di0));
          if (udiDownloadDi != null)
          {
            udiDi1 = sqlSugarClient.Queryable<udi_download_di>().Select((it => new udi_di()
            {
              ZXXSDYCPBS = udiDownloadDi.ZXXSDYCPBS,
              CPBSBMTXMC = udiDownloadDi.CPBSBMTXMC,
              CPMCTYMC = udiDownloadDi.CPMCTYMC,
              GGXH = udiDownloadDi.GGXH,
              HCHZSB = udiDownloadDi.HCHZSB,
              CPLX = udiDownloadDi.CPLX,
              FLBM = udiDownloadDi.FLBM,
              CPMS = udiDownloadDi.CPMS,
              ZCZBHHZBAPZBH = udiDownloadDi.ZCZBHHZBAPZBH,
              YLQXZCRBARMC = udiDownloadDi.YLQXZCRBARMC,
              TYSHXYDM = udiDownloadDi.TYSHXYDM,
              SCBSSFBHPH = udiDownloadDi.SCBSSFBHPH,
              SCBSSFBHXLH = udiDownloadDi.SCBSSFBHXLH,
              SCBSSFBHSCRQ = udiDownloadDi.SCBSSFBHSCRQ,
              SCBSSFBHSXRQ = udiDownloadDi.SCBSSFBHSXRQ
            })).First((it => it.ZXXSDYCPBS == di0));
            str1 = "最小销售单元";
          }
          if (udiDi1 == null)
          {
            udiDownloadDi = sqlSugarClient.Queryable<udi_download_di>().First((it => it.SYDYCPBS == di0));
            if (udiDownloadDi != null)
              udiDi1 = sqlSugarClient.Queryable<udi_download_di>().Select((it => new udi_di()
              {
                ZXXSDYCPBS = udiDownloadDi.ZXXSDYCPBS,
                CPBSBMTXMC = udiDownloadDi.CPBSBMTXMC,
                CPMCTYMC = udiDownloadDi.CPMCTYMC,
                GGXH = udiDownloadDi.GGXH,
                HCHZSB = udiDownloadDi.HCHZSB,
                CPLX = udiDownloadDi.CPLX,
                FLBM = udiDownloadDi.FLBM,
                CPMS = udiDownloadDi.CPMS,
                ZCZBHHZBAPZBH = udiDownloadDi.ZCZBHHZBAPZBH,
                YLQXZCRBARMC = udiDownloadDi.YLQXZCRBARMC,
                TYSHXYDM = udiDownloadDi.TYSHXYDM,
                SCBSSFBHPH = udiDownloadDi.SCBSSFBHPH,
                SCBSSFBHXLH = udiDownloadDi.SCBSSFBHXLH,
                SCBSSFBHSCRQ = udiDownloadDi.SCBSSFBHSCRQ,
                SCBSSFBHSXRQ = udiDownloadDi.SCBSSFBHSXRQ
              })).First();
            // Set whether or not the use-unit row was found; when it was not, the following steps
            // overwrite it.
            str1 = "使用单元";
          }
          if (udiDi1 == null)
          {
            udiDownloadDi = sqlSugarClient.Queryable<udi_download_di>().First((it => it.BTCPBS == di0));
            if (udiDownloadDi != null)
              udiDi1 = sqlSugarClient.Queryable<udi_download_di>().Select((it => new udi_di()
              {
                ZXXSDYCPBS = udiDownloadDi.ZXXSDYCPBS,
                CPBSBMTXMC = udiDownloadDi.CPBSBMTXMC,
                CPMCTYMC = udiDownloadDi.CPMCTYMC,
                GGXH = udiDownloadDi.GGXH,
                HCHZSB = udiDownloadDi.HCHZSB,
                CPLX = udiDownloadDi.CPLX,
                FLBM = udiDownloadDi.FLBM,
                CPMS = udiDownloadDi.CPMS,
                ZCZBHHZBAPZBH = udiDownloadDi.ZCZBHHZBAPZBH,
                YLQXZCRBARMC = udiDownloadDi.YLQXZCRBARMC,
                TYSHXYDM = udiDownloadDi.TYSHXYDM,
                SCBSSFBHPH = udiDownloadDi.SCBSSFBHPH,
                SCBSSFBHXLH = udiDownloadDi.SCBSSFBHXLH,
                SCBSSFBHSCRQ = udiDownloadDi.SCBSSFBHSCRQ,
                SCBSSFBHSXRQ = udiDownloadDi.SCBSSFBHSXRQ
              })).First();
            str1 = "本体单元";
          }
          if (udiDi1 == null)
          {
            udiDi1 = sqlSugarClient.Queryable<udi_download_di, udi_download_di_devicepackage>((a, b) => a.ZXXSDYCPBS == b.di && b.BZCPBS == di0).Select((a, b) => new udi_di()
            {
              ZXXSDYCPBS = a.ZXXSDYCPBS,
              CPBSBMTXMC = a.CPBSBMTXMC,
              CPMCTYMC = a.CPMCTYMC,
              GGXH = a.GGXH,
              HCHZSB = a.HCHZSB,
              CPLX = a.CPLX,
              FLBM = a.FLBM,
              CPMS = a.CPMS,
              ZCZBHHZBAPZBH = a.ZCZBHHZBAPZBH,
              YLQXZCRBARMC = a.YLQXZCRBARMC,
              TYSHXYDM = a.TYSHXYDM,
              SCBSSFBHPH = a.SCBSSFBHPH,
              SCBSSFBHXLH = a.SCBSSFBHXLH,
              SCBSSFBHSCRQ = a.SCBSSFBHSCRQ,
              SCBSSFBHSXRQ = a.SCBSSFBHSXRQ
            }).ToList().FirstOrDefault<udi_di>();
            str1 = sqlSugarClient.Queryable<udi_download_di_devicepackage>().Where((it => it.BZCPBS == di0)).Select((it => it.CPBZJB)).First();
          }
        }
        if (udiDi1 == null)
          return str1;
      }
      catch (Exception ex)
      {
      }
      return str1;
    }

    /// <summary>
    /// Removes spaces and parentheses and keeps the text after the first colon. For
    /// "UDI:(01)069...(10)A1", that leaves "01069...10A1". "(21)" first becomes a GS separator
    /// and "21", so the serial stays apart from the batch. A colon that opens "://" (the link
    /// in AI 91) is part of the code.
    /// </summary>
    private static string HandleUDI(string code)
    {
      // Spaces are removed everywhere, including inside element data.
      code = code.Replace(" ", "");
      // Folds a written-out "<GS>" before (21) into the bracket form, so the next step produces a
      // single GS.
      code = code.Replace("<GS>(21)", "(21)");
      // Must run before the parentheses are stripped, because afterwards a serial's 21 could not
      // be told apart from data digits.
      code = code.Replace("(21)", char.ToString((char) 29) + "21");
      code = code.Replace("(", "");
      code = code.Replace(")", "");
      if (HasScanPrefix(code))
      {
        // Splitting with a count of 2 keeps later colons, such as one in a link, inside the code.
        code = code.Split(new[] { ':' }, 2)[1];
      }
      return code;
    }

    /// <summary>
    /// Reads only 01, 11, 17, 10 and 21 from text that HandleUDI has already cleaned, following the
    /// raw parser above but without its '$' handling. For
    /// "UDI:(01)12345678901234(17)251231(10)A1(21)S9", HandleUDI leaves the digits and letters run
    /// together with a GS before 21S9. This method then gives UID_01 as the 14 digits, UID_17 as
    /// 251231, UID_10 as A1 and UID_21 as S9, and returns null on any exception.
    /// </summary>
    private static UDIModel SplitUDI(string udi)
    {
      try
      {
        if (udi == null)
          throw new Exception();
        if (udi.EndsWith("\r"))
          udi = udi.Remove(udi.Length - 1, 1);
        UDIModel udimodel2 = new UDIModel();
        while (udi.StartsWith("01") || udi.StartsWith("11") || (udi.StartsWith("17") || udi.StartsWith("10")) || udi.StartsWith("21"))
        {
          string str = udi.Substring(0, 2);
          if (str != null)
          {
            if (!(str == "01"))
            {
              if (!(str == "11"))
              {
                if (str == "17")
                {
                  udimodel2.UID_17 = udi.Substring(2, 6);
                  udi = udi.Remove(0, 8);
                }
              }
              else
              {
                udimodel2.UID_11 = udi.Substring(2, 6);
                udi = udi.Remove(0, 8);
              }
            }
            else
            {
              udimodel2.UID_01 = udi.Substring(2, 14);
              udi = udi.Remove(0, 16);
            }
          }
          if (udi.StartsWith("10") || udi.StartsWith("21") || udi.StartsWith(char.ToString((char) 29)))
            break;
        }
        if (udi.StartsWith("10"))
        {
          if (udi.IndexOf((char) 29) >= 0 || udi.IndexOf("#") >= 0)
          {
            udimodel2.UID_10 = udi.Substring(2, udi.IndexOfAny(new[] { (char) 29, '#' }) - 2);
            udi = udi.Remove(0, udimodel2.UID_10.Length + 2);
          }
          else if (udi.IndexOf("<GS>") >= 0)
          {
            // A written-out "<GS>" ends the lot only when there is no GS character or '#'. The two
            // Remove calls drop the lot with its identifier, then the four characters of "<GS>".
            // Text after it is not read, because only a leading GS character leads to a serial.
            udimodel2.UID_10 = udi.Substring(2, udi.IndexOf("<GS>") - 2);
            udi = udi.Remove(0, udimodel2.UID_10.Length + 2);
            udi = udi.Remove(0, 4);
          }
          else
          {
            // Without any separator the lot runs to the end, so 10A1305, cleaned from (10)A1(30)5,
            // gives the lot A1305.
            udimodel2.UID_10 = udi.Remove(0, 2);
            udi = udi.Remove(0, udimodel2.UID_10.Length + 2);
          }
        }
        // Removes every GS, then drops the next two characters, which HandleUDI writes as 21; all
        // remaining text becomes the serial.
        if (udi.StartsWith(char.ToString((char) 29)))
        {
          udi = udi.Replace(char.ToString((char) 29), "");
          udimodel2.UID_21 = udi.Remove(0, 2);
        }
        return udimodel2;
      }
      catch (Exception ex)
      {
        return null;
      }
    }

    /// <summary>
    /// Reads the package quantity for package DI odi0 from the local package table, or else from
    /// the downloaded one. Returns "" when neither table has the DI or when infoName is anything
    /// other than BZNHXYJCPBSSL. Unlike the other lookups here it has no try, so database errors
    /// reach the caller.
    /// </summary>
    public static string GetUDIPackInfo(string odi0, string infoName)
    {
      SqlSugarClient sqlSugarClient = new SqlSugarClient(new ConnectionConfig()
      {
        ConnectionString = System.Configuration.ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
        DbType = DbType.MySql,
        IsAutoCloseConnection = true
      });
      udi_di_devicepackage udiDiDevicepackage = sqlSugarClient.Queryable<udi_di_devicepackage>().First((it => it.BZCPBS == odi0));
      udi_download_di_devicepackage download_di_devicepackage = null;
      if (udiDiDevicepackage == null)
        download_di_devicepackage = sqlSugarClient.Queryable<udi_download_di_devicepackage>().First((it => it.BZCPBS == odi0));
      if (udiDiDevicepackage == null && download_di_devicepackage == null)
        return "";
      return infoName == "BZNHXYJCPBSSL" ? (udiDiDevicepackage != null ? udiDiDevicepackage.BZNHXYJCPBSSL.ToString() : download_di_devicepackage.BZNHXYJCPBSSL.ToString()) : "";
    }

    /// <summary>
    /// One child row from the GetInboxSnList query: the parent's code and the child's own serial.
    /// </summary>
    internal class view_udi_udi_sc_detail
    {
      public string udi { get; set; }

      public string sn { get; set; }
    }

    /// <summary>
    /// One entry per parent in GetInboxSnList results: the parent code and its "(21)" serial lines.
    /// </summary>
    internal class view_udi_udi_sc_detail2
    {
      public string udi { get; set; }

      public string sn_list { get; set; }
    }
  }
}
