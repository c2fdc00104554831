/*
 * Runs a TCP server on this form that receives data from a network device and dispatches it either
 * as barcodes or as photo grade and size. The IP and port are stored in the executable's
 * appSettings under uc_net_ip and uc_net_port: btnSetNetPort_Click edits them in a dialog, and
 * btnOpenNetPort_Click reads them and calls StartServer. StartServer first calls StopServer, then
 * starts a background thread that accepts one client at a time and parses each read according to
 * uc_net_mode, passing barcodes to ResultAll on thread-pool tasks. The fields listener, client,
 * stream, isRunning and stringBuilder are shared by StartServer, Sp_ReceivingAsync and StopServer.
 * AddNewestImagePath separately records the newest image created after setImageTime in the folder
 * named by SS5.Text.
 */
using DevExpress.XtraReports.UI;
using log4net;
using MySqlX.XDevAPI.Relational;
using NPOI.OpenXmlFormats.Dml;
using NPOI.SS.Formula;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static NPOI.HSSF.Util.HSSFColor;
namespace CYVEZO.Forms
{
    public partial class UDI_CHECK_2 : UIForm
    {
        /// <summary>
        /// Appends at most one path to imagePathList: the file in the SS5.Text folder with the
        /// latest creation time among those created after setImageTime. Nothing is added when
        /// SS5.Text is empty or no file qualifies.
        /// </summary>
        private void AddNewestImagePath()
        {
            if (SS5.Text == "") return;
            DirectoryInfo directory = new DirectoryInfo(SS5.Text);
            FileInfo[] files = directory.GetFiles();
            List<FileInfo> filteredFiles = new List<FileInfo>();
            // 遍历文件列表
            foreach (FileInfo fileInfo in files)
            {
                // 判断创建时间是否大于设定时间
                if (fileInfo.CreationTime > setImageTime)
                {
                    // 满足条件则加入过滤列表
                    filteredFiles.Add(fileInfo);
                }
            }
            // 根据创建时间进行排序
            filteredFiles.Sort((a, b) => a.CreationTime.CompareTo(b.CreationTime));
            if (filteredFiles.Count == 0) return;
            // The list is sorted oldest first, so the last entry is the newest; e.g. files created
            // at 10:01 and 10:05 after a 10:00 setting add the 10:05 path.
            imagePathList.Add(filteredFiles[filteredFiles.Count - 1].FullName);

        }
        /// <summary>
        /// Shows the saved IP and port in an edit dialog and writes them back to the executable's
        /// config file only when either value changed.
        /// </summary>
        private void btnSetNetPort_Click(object sender, EventArgs e)
        {
            string ip = "";
            string port = "";
            string ip1 = "";
            string port1 = "";
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // When the IP key is missing, both keys are created empty and saved; RefreshSection
            // drops the cached section so the ConfigurationManager.AppSettings reads below see the
            // file as just saved.
            if (config.AppSettings.Settings["uc_net_ip"] == null)
            {
                config.AppSettings.Settings.Add("uc_net_ip", "");
                config.AppSettings.Settings.Add("uc_net_port", "");
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            if (!Sunny.UI.StringEx.IsNullOrEmpty(ConfigurationManager.AppSettings["uc_net_ip"]))
            {
                ip = ConfigurationManager.AppSettings["uc_net_ip"]; ;
            }
            if (!Sunny.UI.StringEx.IsNullOrEmpty(ConfigurationManager.AppSettings["uc_net_port"]))
            {
                port = ConfigurationManager.AppSettings["uc_net_port"];
            }


            var option = new UIEditOption();
            option.AutoLabelWidth = true;
            option.Text = "配置网口通信";
            option.AddText("IP", "IP", ip, true, true);
            option.AddText("PORT", "端口", port, true, true);
            UIEditForm form = new UIEditForm(option);
            form.Render();
            form.ShowDialog();
            if (form.IsOK)
            {
                ip1 = option.Dictionary["IP"].Value.ToString();
                port1 = option.Dictionary["PORT"].Value.ToString();
                // Saving is skipped when both values are unchanged; either way the local ip and
                // port take the dialog values for the emptiness check below.
                if (ip1 != ip || port1 != port)
                {
                    config.AppSettings.Settings["uc_net_ip"].Value = ip1;
                    config.AppSettings.Settings["uc_net_port"].Value = port1;
                    config.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                }
                ip = ip1;
                port = port1;
            }
            // The warning also appears when the dialog is cancelled while nothing is configured.
            if (ip == "" || port == "")
            {
                ShowErrorDialog("未配置网口通信IP和端口！");
            }

        }

        /// <summary>
        /// Reads the saved IP and port the same way as the settings dialog and starts the server;
        /// if either value is empty it only shows an error. Outside network mode the photo panel is
        /// shown first, because received data is then treated as photo grade and size.
        /// </summary>
        private void btnOpenNetPort_Click(object sender, EventArgs e)
        {

            if (!uc_net_mode)
            {
                pnlPhotoData.Visible = true;
            }
            string ip = "";
            string port = "";
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["uc_net_ip"] == null)
            {
                config.AppSettings.Settings.Add("uc_net_ip", "");
                config.AppSettings.Settings.Add("uc_net_port", "");
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            if (!Sunny.UI.StringEx.IsNullOrEmpty(ConfigurationManager.AppSettings["uc_net_ip"]))
            {
                ip = ConfigurationManager.AppSettings["uc_net_ip"]; ;
            }
            if (!Sunny.UI.StringEx.IsNullOrEmpty(ConfigurationManager.AppSettings["uc_net_port"]))
            {
                port = ConfigurationManager.AppSettings["uc_net_port"];
            }
            if (ip == "" || port == "")
            {
                ShowErrorDialog("请配置网口通信IP和端口！");
                return;
            }
            StartServer(ip, port);
        }
        /// <summary>
        /// Returns as soon as the receive thread is started. An IP or port that cannot be parsed,
        /// or a listener that fails to start, ends here with an error dialog and no thread.
        /// </summary>
        private async void StartServer(string ip,string port)
        {
            try
            {
            IPAddress ipa = IPAddress.Parse(ip);
            int por = int.Parse(port); 
            // StopServer closes any earlier stream, client and listener and clears isRunning,
            // which makes an earlier receive thread leave its loops; isRunning is set again only
            // after the new listener has started.
            StopServer();
            listener = new TcpListener(ipa,por);
            // 设置SO_REUSEADDR选项
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            }
            catch (Exception ex)
            {
                ShowErrorDialog("服务错误: " + ex.Message);
                return;
            }
            ShowSuccessTip("服务已启动，等待连接...");
            // When the thread ends, it stops the server only if the listener field still holds
            // this listener, so a listener created by a later StartServer call is not shut down.
            TcpListener ownListener = listener;
            isRunning = true;
            // 进入接收数据的循环
            new Thread(() =>
            {
                try
                {
                    // Pending is polled every 100 ms, so the loop can notice isRunning turning
                    // false instead of blocking in AcceptTcpClient.
                    while (isRunning)
                    {
                        // 检查是否有挂起的连接，如果没有则继续循环
                        if (listener.Pending())
                        {
                            // Only one client is served at a time: the inner loop blocks in Read
                            // until that client closes or isRunning is cleared, and only then is
                            // the next connection accepted. Client and stream are kept in fields
                            // so StopServer can close them.
                            client = listener.AcceptTcpClient();
                            stream = client.GetStream();
                            IPAddress remoteIPAddress = ((IPEndPoint)client.Client.RemoteEndPoint).Address;
                            ShowSuccessTip($"建立网络连接: {remoteIPAddress}");

                            byte[] buffer = new byte[1024];
                            while (client.Connected && isRunning)
                            {
                                // Each chunk is at most 1024 bytes and is decoded as ASCII; a read
                                // of 0 bytes means the peer closed, and the thread goes back to
                                // waiting for a new client.
                                int bytesRead = stream.Read(buffer, 0, buffer.Length);
                                if (bytesRead == 0)
                                {
                                    break;
                                }
                                // 将收到的数据添加到缓冲区中
                                string temp = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                                stringBuilder.Append(temp);
                                string strIncoming0 = stringBuilder.ToString();
                                // Because the shared builder is cleared straight away, every read
                                // is parsed on its own and no partial message carries over to the
                                // next read.
                                stringBuilder.Clear();
                                if (!uc_net_mode)
                                {
                                    ShowPhotoGradeAndSize(strIncoming0);
                                    // Only this read is finished here; the listener keeps
                                    // receiving further photo messages.
                                    continue;
                                }
                                else
                                {
                                    // Splits on ';', drops pieces that are a lone NUL or '?', are
                                    // one character long, or are blank, then trims the rest and
                                    // removes CR and LF; e.g. ABC123;XYZ789; followed by CR LF
                                    // yields ABC123 and XYZ789, because the trailing CR LF trims
                                    // to empty.
                                    string[] data = strIncoming0.Split(';');
                                    List<string> datalist = new List<string>();
                                    foreach (string item in data)
                                    {
                                        if (item == "\0" || item == "?")
                                        {
                                            continue;
                                        }
                                        if (item.Length == 1)
                                        {
                                            continue;
                                        }
                                        if (item.Trim().Replace("\r", "").Replace("\n", "") == "")
                                        {
                                            continue;
                                        }
                                        datalist.Add(item.Trim().Replace("\r", "").Replace("\n", ""));
                                    }
                                    // The count is checked only when numScan is above 1; with
                                    // numScan set to 2, a read that yields 3 barcodes is rejected
                                    // as a whole.
                                    if (numScan.Value > 1)
                                    {
                                        if (datalist.Count != numScan.Value)
                                        {
                                            this.ShowErrorDialog("扫码数量与预设值不一致！");
                                            // On a count mismatch the barcodes from this read are
                                            // not passed on; the next read is awaited.
                                            continue;
                                        }
                                    }
                                    foreach (var strIncoming1 in datalist)
                                    {
                                        if (strIncoming1.Trim().Replace("\r", "").Replace("\n", "") == "")
                                        {
                                            continue;
                                        }
                                        // Each barcode goes to ResultAll on its own thread-pool
                                        // task, so barcodes from one read may be processed at the
                                        // same time and in any order; the foreach variable is new
                                        // in each iteration, so each task gets its own barcode.
                                        Task.Run(() =>
                                        {
                                            ResultAll(strIncoming1);
                                        });
                                    }

                                }


                            }
                        }

                        Thread.Sleep(100); // 暂时等待一段时间再次检查是否有连接
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, such as a photo value that is not a number, ends the whole
                    // receive thread after this dialog, not just the current client.
                    ShowErrorDialog("服务错误: " + ex.Message);
                }
                finally
                {
                    if (listener == ownListener)
                        StopServer();
                }
            }).Start();

        }

        /// <summary>
        /// Expects exactly three comma-separated fields: a grade, then two numbers rounded to two
        /// decimals and joined with '*'; e.g. A,10.5,3.256 gives grade A and size 10.50*3.26. Any
        /// other shape leaves both fields empty and the labels untouched.
        /// </summary>
        private void ShowPhotoGradeAndSize(string strIncoming)
        {
            photo_level = "";
            photo_width_height = "";
            if (strIncoming.Contains(",") && strIncoming.Split(',').Length == 3)
            {

                photo_level = strIncoming.Split(',')[0];
                photo_width_height = Math.Round(double.Parse(strIncoming.Split(',')[1]), 2).ToString("0.00") + "*" + Math.Round(double.Parse(strIncoming.Split(',')[2]), 2).ToString("0.00");
                // This runs on the receive thread, so BeginInvoke queues the label update onto the
                // UI thread.
                this.BeginInvoke(new Action(() =>
                {
                    C29.Text = photo_level;
                    C30.Text = photo_width_height;
                }));
            }
        }
        /// <summary>
        /// Reads from the stored client and stream in chunks of up to 4096 bytes and parses
        /// barcodes like the network-mode branch of StartServer. Unlike that branch, a count
        /// mismatch returns and ends receiving, and a read error is written to the console and
        /// followed by an error sound.
        /// </summary>
        private void Sp_ReceivingAsync()
        {
            try
            {
                byte[] buffer = new byte[4096];
                // The comparison with true also ends the loop when client is null.
                while (client?.Connected == true)
                {
                    int bytesRead = stream.Read(buffer, 0, buffer.Length);
                    if (bytesRead == 0)
                    {
                        // 连接已关闭
                        break;
                    }

                    // 将收到的数据添加到缓冲区中
                    string temp = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                    stringBuilder.Append(temp);
                    string strIncoming = stringBuilder.ToString();
                    stringBuilder.Clear();
                    string[] data = strIncoming.Split(';');
                    List<string> datalist = new List<string>();
                    foreach (string item in data)
                    {
                        if (item == "\0" || item == "?")
                        {
                            continue;
                        }
                        if (item.Length == 1)
                        {
                            continue;
                        }
                        if (item.Trim().Replace("\r", "").Replace("\n", "") == "")
                        {
                            continue;
                        }
                        datalist.Add(item.Trim().Replace("\r", "").Replace("\n", ""));
                    }
                    if (numScan.Value > 1)
                    {
                        if (datalist.Count != numScan.Value)
                        {
                            this.ShowErrorDialog("扫码数量与预设值不一致！");
                            return;
                        }
                    }
                    foreach (var strIncoming1 in datalist)
                    {
                        if (strIncoming1.Trim().Replace("\r", "").Replace("\n", "") == "")
                        {
                            continue;
                        }
                        Task.Run(() =>
                        {
                            ResultAll(strIncoming1);
                        });
                    }

                }


            }
            catch (Exception ex)
            {
                // 出现异常，输出异常信息
                Console.WriteLine("接收数据时出错: " + ex.Message);
                // After a read error, PlayErrorSound is started on a background thread so it does not
                // keep the process alive.
                Thread myThread2 = new Thread(PlayErrorSound);
                myThread2.IsBackground = true;
                myThread2.Start();
            }
        }

     
        /// <summary>
        /// Clears isRunning first so a receive thread leaves its loops, then closes whichever of
        /// stream, client and listener are set. The fields keep their references, so a later call
        /// closes the same objects again.
        /// </summary>
        private void StopServer()
        {
            isRunning = false;
            if (stream != null)
                stream.Close();
            if (client != null)
                client.Close();
            if (listener != null)
                listener.Stop();
        }

        /// <summary>
        /// Disposes the components container only when disposing is true and the container exists,
        /// then lets the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
