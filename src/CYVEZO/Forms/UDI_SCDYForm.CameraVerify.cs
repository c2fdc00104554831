/*
 * Checks printed UDI codes against replies from a camera reached over TCP, flags failures and
 * writes passed rows back to a MySQL table. YuYue_Oper sets up a run: it opens the connection and
 * stores the expected list, the failure list and the reply counter. StartToServer connects and
 * then awaits a blocking read loop on a worker thread. That loop cuts the stream into
 * CRLF-terminated messages and hands them to ProcessReceivedData on the UI thread. When the reply
 * count reaches the list size, that method updates the database, rebinds the grid and offers to
 * reselect failed rows, and RepeatPrint rebuilds and prints the report for udi_list.
 */
using DevExpress.XtraPrinting;
using Entitys;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlSugar;
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CYVEZO.Forms
{
    public partial class UDI_SCDYForm : UIForm
    {
        private void YuYue_Oper(List<udi_udi_sc_detail> udi_udi_sc_detailList)
        {
            // Setup runs only while first_flag is true; the flag is cleared at the end, so later
            // calls change nothing until it is set again.
            if (first_flag)
            {
                RT1.Show();
                this.RT1.ForeColor = Color.PaleVioletRed;
                // An existing live connection is reused; StartConnect is called only when there is
                // none.
                if (client1 == null || !client1.Connected) StartConnect();
                // The caller's list object itself is kept, and the completion check compares the
                // reply count with its Count.
                udi_list = udi_udi_sc_detailList;
                udi_fail_list = new List<udi_udi_sc_detail>();
                run_count = 0;
                first_flag = false;
            }
        }
        // 初始化连接
        private void StartConnect()
        {
            // A missing key becomes an empty string, so the check below shows a dialog instead of
            // throwing.
            string ip = ConfigurationManager.AppSettings["YuYue_Print_IP1"] == null
    ? ""
    : ConfigurationManager.AppSettings["YuYue_Print_IP1"].ToString();
            string port = ConfigurationManager.AppSettings["YuYue_Print_Port1"] == null
            ? ""
            : ConfigurationManager.AppSettings["YuYue_Print_Port1"].ToString();
            if (ip.IsNullOrEmpty() || port.IsNullOrEmpty())
            {
                this.ShowErrorDialog("请配置网口通信IP和端口！");
            }
            else
                StartToServer(ip, port);
        }

        //连接到打印机
        private async void StartToServer(string ip, string port)
        {
            // Bad IP text, a bad port or a refused connection all land in the catch and show one
            // dialog. Because the method is async void, the caller gets no result.
            try
            {
                if (client1 == null || !client1.Connected)
                {
                    client1 = new TcpClient();
                    await client1.ConnectAsync(IPAddress.Parse(ip), port.ToInt());
                    stream1 = client1.GetStream();

                    LogMessage($"建立网络连接: {ip}");

                    // The await keeps this method pending until the read loop ends, while the UI
                    // thread stays free.
                    await Task.Run(() => Sp_ReceivingAsync());
                }
            }
            catch
            {
                this.ShowErrorDialog("网口1配置错误，请检查！");
            }
        }
        // 接收回复
        private void Sp_ReceivingAsync()         //接收处理
        {
            try
            {
                byte[] buffer = new byte[4096];
                // The loop ends when the client disconnects, when Read returns 0 or when an
                // exception is thrown.
                while (client1?.Connected == true)
                {
                    int bytesRead = stream1.Read(buffer, 0, buffer.Length);
                    if (bytesRead == 0) break;  // 连接已关闭

                    string newData = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                    stringBuilder.Append(newData);

                    // 实时处理
                    string data = stringBuilder.ToString();
                    // Only text up to the last CRLF is handled; an unfinished tail stays in the
                    // builder until the rest of the reply arrives.
                    int end = data.LastIndexOf("\r\n");
                    // Example: if the builder holds "OK…\r\nNG…", end points at the first CRLF,
                    // "OK…" is processed and "NG…" waits for its terminator.
                    if (end < 0) continue;
                    // This drops the handled text plus its two-character CRLF so that it is not
                    // processed again.
                    stringBuilder.Remove(0, end + 2);
                    data = data.Substring(0, end);
                    // Invoke blocks this reader thread until the UI handler returns, so no reads
                    // happen while a dialog opened during processing is still up.
                    this.Invoke(new Action(() =>
                    {
                        var messages = data.Split("\r\n", false);
                        foreach (var msg in messages)
                        {
                            if (msg.Length > 0)
                                ProcessReceivedData(msg);
                        }

                    }));

                }
            }
            catch (Exception e)
            {
                // Exceptions whose text contains this phrase are dropped without a log line; all
                // others are logged in red.
                if (!e.ToString().Contains("调用中断"))
                {
                    LogMessage($"接收错误: {e.Message}", 1);
                }
            }
        }

        // 处理接收数据
        private void ProcessReceivedData(string strIncoming)
        {
            try
            {
                // The verbatim string splits on the literal four characters backslash, r,
                // backslash, n. Part 0 is the status and part 1 is the UDI.
                string socket_ret_code = strIncoming.Split(@"\r\n", false)[0];
                string ret_str;
                if (socket_ret_code == "OK")
                    ret_str = "成功";
                else
                {
                    ret_str = "失败";
                }
                // If a reply has no second part, this index throws before run_count is
                // incremented, so that reply is not counted toward completion.
                string udi = strIncoming.Split(@"\r\n", false)[1];
                // Mode 0 logs in green and mode 1 in red.
                int mode = socket_ret_code == "OK" ? 0 : 1;
                LogMessage($"相机识别{ret_str},序号{run_count + 1} : {udi}", mode);
                run_count++;

                if (socket_ret_code != "OK")
                {
                    // A failed UDI is recorded only if it matches an entry in udi_list.
                    var find_xuqiu_mod_1 = udi_list.Find(it => it.udi_udi_sc_detail_udi == udi);
                    if (find_xuqiu_mod_1 != null)
                        udi_fail_list.Add(find_xuqiu_mod_1);


                    // 发送打印异常暂停指令
                    string printerName = cbPrinter.Text == "" ? new PrinterSettings().PrinterName : cbPrinter.Text;
                    string hexCommand = "1A0d01001A000000190001";
                    // These bytes go to the printer unchanged, as one raw job.
                    byte[] zanting_code = new byte[] { 0x1A, 0x0D, 0x01, 0x00, 0x1A, 0x00, 0x00, 0x00, 0x19, 0x00, 0x01 };
                    IntPtr hPrinter = IntPtr.Zero;

                    try
                    {
                        // ​​打开打印机​​
                        if (OpenPrinter(printerName, out hPrinter, IntPtr.Zero) && hPrinter != IntPtr.Zero)
                        {
                            // The RAW datatype makes the spooler pass the bytes through without
                            // rendering them.
                            DOCINFOA di = new DOCINFOA
                            {
                                pDocName = "Pause Command",
                                pDatatype = "RAW"
                            };

                            if (StartDocPrinter(hPrinter, 1, ref di))
                            {
                                // ​​写入打印机​​

                                if (WritePrinter(hPrinter, zanting_code, zanting_code.Length, out int written))
                                {
                                    LogMessage("暂停指令发送成功");
                                }

                                // The document is ended only when StartDocPrinter succeeded; the
                                // handle is closed in finally whenever it was opened.
                                EndDocPrinter(hPrinter);
                            }
                        }
                        else
                        {
                            LogMessage("无法打开打印机", 1);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogMessage($"发送失败: {ex.Message}, 1", 0);
                    }
                    finally
                    {
                        if (hPrinter != IntPtr.Zero)
                        {
                            ClosePrinter(hPrinter);
                        }
                    }
                }
                // Completion fires on an exact match. Example: with 3 expected codes, the third
                // counted reply sets run_count to 3.
                if (run_count == udi_list.Count)
                {
                    LogMessage($"全部识别完成");
                    // 喷码完成评级处理
                    List<udi_udi_sc_detail> up_list = new List<udi_udi_sc_detail>();
                    foreach (DataGridViewRow row in uiDataGridView1.Rows)
                    {
                        // A row is marked only if it is selected, its 拓展信息1 cell is empty or null,
                        // and its UDI is not in the failure list.
                        if (row.Cells["选择"].Value.ObjToBool() && (row.Cells["拓展信息1"].Value ?? "").ToString() == "" &&
                            udi_fail_list.Find(it => it.udi_udi_sc_detail_udi == row.Cells["UDI"].Value.ToString()) == null)
                        {
                            udi_udi_sc_detail row_mod = row.DataBoundItem as udi_udi_sc_detail;
                            row_mod.exdata_1 = "已质检";
                            up_list.Add(row_mod);
                        }
                    }

                    // A new client is built from the config connection string on each completion.
                    // IsAutoCloseConnection releases the connection after the command.
                    var db = new SqlSugarClient(new ConnectionConfig()
                    {
                        ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
                        DbType = SqlSugar.DbType.MySql,
                        IsAutoCloseConnection = true,
                    });

                    db.Updateable(up_list).ExecuteCommand();

                    // Setting DataSource to null first forces the grid to rebind fully to the
                    // list.
                    uiDataGridView1.DataSource = null;
                    uiDataGridView1.DataSource = udi_Udi_Sc_DetailList;
                    // 更新uiDataGridView1中的“序号”列
                    foreach (DataGridViewRow row in uiDataGridView1.Rows)
                    {
                        // Row numbers are rebuilt 1-based after rebinding.
                        row.Cells["序号"].Value = row.Index + 1;
                    }
                    if (udi_fail_list.Count > 0)
                    {
                        if (this.ShowAskDialog("识别失败", $"共{udi_fail_list.Count}个识别失败，是否重新打印？"))
                        {
                            foreach (DataGridViewRow row in uiDataGridView1.Rows)
                            {
                                // All selections are cleared first, so afterwards only failed rows
                                // are left selected for a reprint.
                                row.Cells["选择"].Value = false;
                            }
                            foreach (DataGridViewRow row in uiDataGridView1.Rows)
                            {
                                if (udi_fail_list.Find(it => it.udi_udi_sc_detail_udi == row.Cells["UDI"].Value.ToString()) != null)
                                    row.Cells["选择"].Value = true;
                            }
                            this.ShowInfoDialog($"已选取全部异常行");
                        }
                    }

                }
            }
            catch (Exception e)
            {

                LogMessage($"处理接收数据错误: {e.Message}", 1);
            }

        }

        /// <summary>
        /// Prints the stored appointment rows for every entry in udi_list, using the printer name
        /// and copy count set on the form.
        /// </summary>
        private void RepeatPrint()
        {
            #region 重做 得到陈存队列中的预约单格式
            LogMessage("重新开始异常码打印任务");
            dt_yuyue1.Rows.Clear();
            foreach (var item in udi_list)
            {
                // The stored UDI码 values are looked up with '#' in place of the 0x1D group
                // separator.
                string udi = item.udi_udi_sc_detail_udi.Replace('\x1D', '#');
                // Single quotes are doubled so that the UDI is a valid DataTable.Select string
                // literal.
                string qurey = $"UDI码 = '{udi.Replace("'", "''")}'";
                var query_res = dt_yuyue.Select(qurey);
                // Only the first matching row is copied, and codes with no match are skipped.
                if (query_res.Length > 0)
                {
                    var dr = dt_yuyue1.NewRow();
                    dr.ItemArray = query_res[0].ItemArray;
                    dt_yuyue1.Rows.Add(dr);
                }
            }
            xtra_yuyue.DataSource = dt_yuyue1;
            #endregion

            // 创建预约单的预览报表
            xtra_yuyue.CreateDocument();
            // 禁用设计文档时，打印机的边距不一致时出现消息框
            xtra_yuyue.PrintingSystem.ShowMarginsWarning = false;
            // The print tool is created after CreateDocument so that it prints the document just
            // built.
            this.pt = new DevExpress.XtraReports.UI.ReportPrintTool(xtra_yuyue);
            if (ischeck)
            {
                this.pt.ShowPageSetup();
            }

            // short.Parse throws if the up-down value does not fit in a short.
            pt.PrinterSettings.Copies = short.Parse(uiIntegerUpDown1.Value.ToString());
            pt.PrinterSettings.PrinterName = cbPrinter.Text;
            pt.Print();
        }
        /// <summary>
        /// Can be called from any thread: the work is queued on the thread pool and then marshalled
        /// to the UI thread to update RT1.
        /// </summary>
        private void LogMessage(string message, int mode = 0)
        {
            Task.Run(() =>
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (mode == 0)
                    {
                        RT1.SelectionColor = Color.Green;
                    }
                    else
                    {
                        RT1.SelectionColor = Color.PaleVioletRed;
                    }
                    // Each entry is one line with a yyyy-MM-dd HH:mm:ss timestamp.
                    RT1.AppendText($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} ：{message}\n");
                    RT1.ScrollToCaret(); // 自动滚动到底部
                }));
            });
        }

    }
}
