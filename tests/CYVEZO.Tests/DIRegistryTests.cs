/*
 * Runs the DI download and view pages against a local Python registry server and the test
 * database. NmpaFixture starts that server once for the test class, reads its port, and points the
 * app's udi_nmpa_url setting at it. It restores the old setting on disposal, and its Post, Token
 * and Save helpers put records into the registry as a client would. The tests seed the registry or
 * the download tables and open UDI_TBXZ, DI_View or DI_Origin_View on the UI thread through
 * Ui.Run. They answer message boxes with Said and check both the database rows and what the grids
 * and checkbox groups show.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using CYVEZO.Forms;
using Entitys;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    /// <summary>The NMPA UDI registry stand-in (stubs/devices/nmpa.py) on a free port, with udi_nmpa_url pointing at it.</summary>
    public sealed class NmpaFixture : IDisposable
    {
        /// <summary>
        /// Owned by the fixture from construction to Dispose; xUnit builds the fixture once for
        /// DIRegistryTests, so every test there shares this server and any records earlier tests
        /// saved in it.
        /// </summary>
        readonly Process server;
        /// <summary>
        /// Field initializers run before the constructor body calls Set, so this holds the value
        /// from before the fixture; it is null when the key was absent, and Dispose then leaves the
        /// key removed.
        /// </summary>
        readonly string oldUrl = ConfigurationManager.AppSettings["udi_nmpa_url"];
        public readonly string Url;

        /// <summary>
        /// xUnit needs a public parameterless constructor; passing through to the private one lets
        /// the compiler fill here with this source file's path.
        /// </summary>
        public NmpaFixture() : this("") { }

        /// <summary>
        /// The string parameter only tells the two constructors apart; [CallerFilePath] puts this
        /// file's path into here at compile time, so the script is found relative to the source
        /// tree rather than the build output folder.
        /// </summary>
        NmpaFixture(string _, [CallerFilePath] string here = "")
        {
            // The script gets the argument 0 and its stdout is redirected, because the port it
            // listens on is read from its first output line next.
            server = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Path.GetDirectoryName(here), "../../stubs/devices/nmpa.py")}\" 0")
                { UseShellExecute = false, RedirectStandardOutput = true });
            Url = $"http://127.0.0.1:{server.StandardOutput.ReadLine()}/api/v3";
            // UDIUpload raises the limit before its requests; the test's own requests come first (Mono frees a
            // connection only when the UI thread is idle).
            ServicePointManager.DefaultConnectionLimit = 200;
            Set(Url);
        }

        /// <summary>
        /// Rewrites udi_nmpa_url in the executable's config file on disk and reloads the section,
        /// so ConfigurationManager.AppSettings in this same process sees the new value; a null url
        /// leaves the key absent.
        /// </summary>
        static void Set(string url)
        {
            var cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Removing before adding keeps exactly one entry for the key, whether or not it
            // already existed.
            cfg.AppSettings.Settings.Remove("udi_nmpa_url");
            if (url != null) cfg.AppSettings.Settings.Add("udi_nmpa_url", url);
            // RefreshSection after saving drops the cached appSettings, so the next read comes
            // from the rewritten file.
            cfg.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>Calls the registry as a client would (JSON body, accessToken header).</summary>
        public JObject Post(string path, object body, string token = null)
        {
            // UTF-8 keeps the Chinese field values intact both ways; UploadString sends a POST,
            // and a non-success status surfaces as a WebException instead of a parsed reply.
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
            {
                // The token request itself is sent without this header; every later call carries
                // it.
                if (token != null) web.Headers["accessToken"] = token;
                return JObject.Parse(web.UploadString(Url + path, JsonConvert.SerializeObject(body)));
            }
        }

        /// <summary>
        /// Fetches a fresh token on every call, so Save needs no stored state; its TYSHXYDM matches
        /// the one in Syringe.
        /// </summary>
        public string Token() => (string)Post("/token/get", new { appId = "a", appSecret = "s", TYSHXYDM = "91000000000000000X" })["accessToken"];

        /// <summary>Saves a DI in the registry as UDIUpload uploads it; returns its deviceRecordKey.</summary>
        public string Save(uploadClass di) =>
            (string)Post("/company/identifier/save", new { uploadType = "add", dataSet = new[] { di } }, Token())["successList"][0]["deviceRecordKey"];

        /// <summary>
        /// Kills the server before restoring the setting, so later test classes read the original
        /// URL again.
        /// </summary>
        public void Dispose()
        {
            server.Kill();
            Set(oldUrl);
        }
    }

    /// <summary>
    /// xUnit gives each test a fresh instance but hands every one the same DbFixture and
    /// NmpaFixture.
    /// </summary>
    public class DIRegistryTests : IClassFixture<DbFixture>, IClassFixture<NmpaFixture>
    {
        readonly DbFixture db;
        readonly NmpaFixture nmpa;
        public DIRegistryTests(DbFixture db, NmpaFixture nmpa) { this.db = db; this.nmpa = nmpa; }

        /// <summary>
        /// Searches all descendants and demands exactly one match, so a renamed or duplicated
        /// control fails the test instead of picking the wrong one.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Builds a complete DI with one package level and one storage condition; the package code
        /// is di with its first digit replaced by 1, so 06901234560011 gives 16901234560011,
        /// holding 50 units of di.
        /// </summary>
        static uploadClass Syringe(string di, string ggxh) => new uploadClass
        {
            ZXXSDYCPBS = di, ZXXSDYZSYDYDSL = 1, CPBSBMTXMC = "GS1", BSZT = "1,2", SFYZCBAYZ = 1, CPBSFBRQ = new DateTime(2024, 5, 1),
            CPMCTYMC = "一次性使用无菌注射器", GGXH = ggxh, CPLX = 1, FLBM = "14-01-01", YLQXZCRBARMC = "示例医疗器械有限公司",
            TYSHXYDM = "91000000000000000X", ZCZBHHZBAPZBH = "国械注准20243140001", HCHZSB = 0, SFBJWYCXSY = 1, SFWWJBZ = 1,
            SYQSFXYJXMJ = 0, CGZMRAQXGXX = 3, SCBSSFBHPH = 1, SCBSSFBHSCRQ = 1, SCBSSFBHSXRQ = 1,
            devicePackage = new List<JObject> { JObject.FromObject(new { BZCPBS = "1" + di.Substring(1), BZNHXYJBZCPBS = di, BZNHXYJCPBSSL = 50, CPBZJB = "盒" }) },
            deviceStorage = new List<JObject> { JObject.FromObject(new { CCHCZTJ = "温度", ZDZ = -20, ZGZ = 40, JLDW = "℃" }) },
        };

        /// <summary>Runs act, answering each message box it shows with OK; returns their texts.</summary>
        static string Said(Action act)
        {
            var said = new List<string>();
            // Forms already open before act are marked handled up front, so only message boxes
            // raised during act are answered.
            var handled = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A WinForms timer ticks on the UI thread, where act also runs, so ticks arrive only
            // while a modal message box is pumping messages; that is when each box is read and
            // closed.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // handled.Add returns false for a form seen before, so a box still closing on the
                // next tick is not answered twice; ToList copies the list because clicking OK
                // changes the open forms.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "UIMessageForm" && handled.Add(f)).ToList())
                {
                    said.Add(Find<Label>(f, "lblMessage").Text);
                    Find<Button>(f, "btnOK").PerformClick();
                }
            };
            timer.Start();
            act();
            // Stops the timer so boxes shown by later code are not answered.
            timer.Dispose();
            // No box gives an empty string; two give their texts joined in the order shown, such
            // as the two-part text checked at the end of the first test.
            return string.Join("|", said);
        }

        [Fact]
        public void DownloadFetchesRegistryDIsIntoDownloadTablesAndShowsThem() => Ui.Run(() =>
        {
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            // The DI is in the registry before the page exists, so the download has something to
            // fetch.
            nmpa.Save(Syringe("06901234560011", "5ml"));
            var page = new UDI_TBXZ();
            page.Show();
            // Tomorrow puts the DI saved today inside the page's date range; the last step moves
            // it to yesterday for the empty case.
            Find<UIDatePicker>(page, "uiDatePicker2").Value = DateTime.Today.AddDays(1);
            Assert.Equal("下载成功", Said(() => Find<UISymbolButton>(page, "uiSymbolButton1").PerformClick()));

            // Downloaded rows keep the registry values, with BSZT still the text 1,2, and get
            // BSSJZT 草稿.
            Assert.Equal("1,2|1|0|3|草稿|5ml", db.Scalar(db.Company, "SELECT CONCAT_WS('|', BSZT, SFYZCBAYZ, HCHZSB, CGZMRAQXGXX, BSSJZT, GGXH) FROM udi_download_di WHERE ZXXSDYCPBS = '06901234560011'"));
            Assert.Equal("16901234560011|50", db.Scalar(db.Company, "SELECT CONCAT_WS('|', BZCPBS, BZNHXYJCPBSSL) FROM udi_download_di_devicepackage WHERE di = '06901234560011'"));
            Assert.Equal("温度|-20|40", db.Scalar(db.Company, "SELECT CONCAT_WS('|', CCHCZTJ, ZDZ, ZGZ) FROM udi_download_di_devicestorage WHERE di = '06901234560011'"));
            // Exactly one log row is written for the downloaded DI.
            Assert.Equal(1L, Convert.ToInt64(db.Scalar(db.Company, "SELECT COUNT(*) FROM udi_log WHERE page_name = 'DI下载' AND detail = '下载DI06901234560011'")));

            var list = Find<HZH_Controls.Controls.UCDataGridView>(page, "ucDataGridView1");
            // The UCDataGridView holds a plain DataGridView as its first child, whose cells are
            // read here.
            var grid = (DataGridView)list.Controls[0];
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "06901234560011").Index;
            // The package level follows the DI's own row directly, its code indented by four
            // spaces.
            Assert.Equal("    16901234560011", grid.Rows[row + 1].Cells[0].Value);
            // OnCellClick is protected, so reflection raises it as a mouse click on the DI's row
            // would, making that row current for the menu.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
            string shown = null;
            // Registered before the menu call because 查看 opens DI_DownloadForm modally; the
            // handler records the GGXH text and how many BSZT boxes are checked, then closes the
            // form.
            Dialogs.When<DI_DownloadForm>(f => { shown = Find<UITextBox>(f, "uiTextBox_GGXH").Text + "|" + Find<UICheckBoxGroup>(f, "uiCheckBoxGroup_BSZT").SelectedIndexes.Count; f.Close(); });
            var menu = list.ContextMenuStrip;
            // Calls the page's private menu handler directly with the 查看 item, as the strip would
            // on a click.
            typeof(UDI_TBXZ).GetMethod("uiContextMenuStrip1_ItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { menu, new ToolStripItemClickedEventArgs(menu.Items["查看"]) });
            // BSZT 1,2 checks two boxes, so the count is 2.
            Assert.Equal("5ml|2", shown);

            Find<UIDatePicker>(page, "uiDatePicker2").Value = DateTime.Today.AddDays(-1);
            // With yesterday as the bound, the saved DI falls outside the range, and the page
            // shows two boxes in turn: no data in the range, then download failed.
            Assert.Equal("所选日期范围内没有符合条件的数据|下载失败", Said(Find<UISymbolButton>(page, "uiSymbolButton1").PerformClick));
            page.Close();
        });

        [Fact]
        public void DownloadListClosesItsConnection() => Ui.Run(() =>
        {
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            // Connections are counted before the page opens, so any the page leaves open after
            // Close show up as a difference.
            var before = db.Connections();
            var page = new UDI_TBXZ();
            page.Show();
            page.Close();
            Assert.Equal(before, db.Connections());
        });

        [Fact]
        public void DownloadListLoadsAPackageWithoutQuantity() => Ui.Run(() =>
        {
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            // The package row's quantity is NULL; the page must still load and show it as 0.
            db.Scalar(db.Company, "INSERT INTO udi_download_di (ZXXSDYCPBS, ZXXSDYZSYDYDSL, BSSJZT) VALUES ('06901234560059', 1, '已发布');"
                + "INSERT INTO udi_download_di_devicepackage (di, BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL) VALUES ('06901234560059', '16901234560056', '06901234560059', NULL)");
            var page = new UDI_TBXZ();
            page.Show();
            var grid = (DataGridView)Find<HZH_Controls.Controls.UCDataGridView>(page, "ucDataGridView1").Controls[0];
            Assert.Contains("    16901234560056|0", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value));
            page.Close();
        });

        [Fact]
        public void ViewsShowALocalOrADownloadedDI() => Ui.Run(() =>
        {
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            // Seeds a local DI with BSZT codes 1,3, one package and one storage row, plus a
            // downloaded DI whose BSZT holds the carrier name 二维码 instead of codes, with one
            // clinical size row.
            db.Scalar(db.Company, "INSERT INTO udi_di (ZXXSDYCPBS, ZXXSDYZSYDYDSL, SFYBTZJBS, BSZT, SFYZCBAYZ, CPBSFBRQ, CPMCTYMC, GGXH, SFWBLZTLCP, CPLX, HCHZSB, CGZMRAQXGXX) "
                + "VALUES ('06901234560035', 1, 0, '1,3', 1, '2024-05-01', '医用外科口罩', '17.5cm×9.5cm', 0, 1, 0, 3);"
                + "INSERT INTO udi_di_devicepackage (di, BZCPBS, BZNHXYJBZCPBS, BZNHXYJCPBSSL, CPBZJB) VALUES ('06901234560035', '16901234560032', '06901234560035', 20, '盒');"
                + "INSERT INTO udi_di_devicestorage (di, CCHCZTJ, ZDZ, ZGZ, JLDW) VALUES ('06901234560035', '湿度', 10, 80, '%RH');"
                + "INSERT INTO udi_download_di (ZXXSDYCPBS, ZXXSDYZSYDYDSL, SFYBTZJBS, BSZT, SFYZCBAYZ, CPBSFBRQ, CPMCTYMC, GGXH, SFWBLZTLCP, CPLX, HCHZSB, CGZMRAQXGXX, BSSJZT) "
                + "VALUES ('06901234560042', 1, 0, '二维码', 1, '2024-05-01', '医用棉签', '10cm', 0, 1, 0, 3, '已发布');"
                + "INSERT INTO udi_download_di_deviceclinical (di, LCSYCCLX, CCZ, CCDW) VALUES ('06901234560042', '长度', 10, 'cm')");

            var view = new DI_View { di = "06901234560035" };
            view.Show();
            // Codes 1 and 3 check the first and third boxes, indexes 0 and 2.
            Assert.Equal("医用外科口罩|17.5cm×9.5cm|0,2", Find<UITextBox>(view, "uiTextBox_CPMCTYMC").Text + "|" + Find<UITextBox>(view, "uiTextBox_GGXH").Text + "|" + string.Join(",", Find<UICheckBoxGroup>(view, "uiCheckBoxGroup_BSZT").SelectedIndexes));
            Assert.Equal("湿度", Find<UIDataGridView>(view, "uiDataGridView1").Rows[0].Cells[0].Value);
            var tree = (DataGridView)Find<HZH_Controls.Controls.UCDataGridView>(view, "ucDataGridView1").Controls[0];
            // The package tree lists the DI itself with quantity 1 first, then its package level
            // indented with quantity 20.
            Assert.Equal(new[] { "06901234560035|1", "    16901234560032|20" }, tree.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value));
            view.Close();

            var origin = new DI_Origin_View { di = "06901234560042" };
            origin.Show();
            // The carrier name 二维码 checks the second box, index 1.
            Assert.Equal("医用棉签|10cm|1", origin.uiTextBox_CPMCTYMC.Text + "|" + origin.uiTextBox_GGXH.Text + "|" + string.Join(",", origin.uiCheckBoxGroup_BSZT.SelectedIndexes));
            Assert.Equal("长度|10|cm", origin.DCL11.Text + "|" + origin.DCL12.Text + "|" + origin.DCL13.Text);
            origin.Close();
        });

        [Fact]
        public void ViewsShowADownloadedDIWhoseCarrierIsSpelledOtherwise() => Ui.Run(() =>
        {
            Assert.True(Dialogs.LogIn("admin", "123456").IsLogin);
            // BSZT holds two names; only 一维码 checks a box, the first, while 其他 checks none and
            // neither view may fail on it.
            db.Scalar(db.Company, "INSERT INTO udi_download_di (ZXXSDYCPBS, ZXXSDYZSYDYDSL, SFYBTZJBS, BSZT, SFYZCBAYZ, CPBSFBRQ, CPMCTYMC, GGXH, SFWBLZTLCP, CPLX, HCHZSB, CGZMRAQXGXX, BSSJZT) "
                + "VALUES ('06901234560059', 1, 0, '一维码,其他', 1, '2024-05-01', '医用纱布', '5cm', 0, 1, 0, 3, '已发布')");

            var view = new DI_View { di = "06901234560059" };
            view.Show();
            Assert.Equal("医用纱布|0", Find<UITextBox>(view, "uiTextBox_CPMCTYMC").Text + "|" + string.Join(",", Find<UICheckBoxGroup>(view, "uiCheckBoxGroup_BSZT").SelectedIndexes));
            view.Close();

            var origin = new DI_Origin_View { di = "06901234560059" };
            origin.Show();
            Assert.Equal("医用纱布|0", origin.uiTextBox_CPMCTYMC.Text + "|" + string.Join(",", origin.uiCheckBoxGroup_BSZT.SelectedIndexes));
            origin.Close();
        });
    }
}
