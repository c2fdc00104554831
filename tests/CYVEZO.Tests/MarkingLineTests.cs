/*
 * Tests the marking line. Spraying from a print form with ticked rows opens a line form chosen by
 * the product's mode in di_ex; as the tests pair them, mode 1 opens UDI_RES_CONN4_2, 2 opens
 * UDI_RES_CONN2_2 and 3 opens UDI_RES_CONN1_2. Line starts markline.py and saves the five ports it
 * prints as Res_Port0..4. It collects the script's output lines and moves products past the
 * photo-eye by toggling V100.3. Assertions read back what the script reports as marked, tagged,
 * seen and written, and which detail rows received exdata_1. The remaining tests open line forms
 * directly to check listeners, failed connects, malformed ports and empty queues.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYVEZO.Forms;
using Entitys;
using SqlSugar;
using Sunny.UI;
using Xunit;

namespace CYVEZO.Tests
{
    /// <summary>The marking line (UDI_RES_CONN2 and its line forms) opened from the print form's 喷码 button, with the
    /// PLC, RFID, laser and camera of stubs/devices/markline.py.</summary>
    public class MarkingLineTests : IClassFixture<DbFixture>
    {
        readonly DbFixture db;

        public MarkingLineTests(DbFixture db)
        {
            this.db = db;
            // SC-L holds three codes with serials 001..003. SC-LN holds two identical codes with
            // no serial. The whole operation log is cleared so single-row log queries stay
            // unambiguous.
            db.Scalar(db.Company, "DELETE FROM udi_udi_sc WHERE udi_udi_sc_code LIKE 'SC-L%'; DELETE FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_code LIKE 'SC-L%'; DELETE FROM udi_log; "
                + "INSERT INTO udi_udi_sc (udi_udi_sc_code, udi_udi_sc_01, udi_udi_sc_10) VALUES ('SC-L', '06901234567809', 'B07'), ('SC-LN', '06901234567809', 'B08'); "
                + "INSERT INTO udi_udi_sc_detail (udi_udi_sc_detail_code, udi_udi_sc_detail_01, udi_udi_sc_detail_10, udi_udi_sc_detail_21, udi_udi_sc_detail_udi) VALUES "
                + "('SC-L', '06901234567809', 'B07', '001', '010690123456780910B07#21001'), ('SC-L', '06901234567809', 'B07', '002', '010690123456780910B07#21002'), "
                + "('SC-L', '06901234567809', 'B07', '003', '010690123456780910B07#21003'), ('SC-LN', '06901234567809', 'B08', NULL, '010690123456780910B08'), ('SC-LN', '06901234567809', 'B08', NULL, '010690123456780910B08')");
            // The right is copied for admin's company id from udi_cer_userinfo.
            db.Scalar(db.Auth, "REPLACE INTO mbasatrsts (attr_type, attr_group, attr_name, attr_key, attr_value) " // shows the 喷码 button
                + "SELECT '客户权限', '功能权限', udi_cer_userinfo_companyid, 'torranex', 'Y' FROM udi_cer_userinfo WHERE udi_cer_userinfo_username = 'admin'");
        }

        /// <summary>markline.py on free ports, which the Res_Port0..4 settings name.</summary>
        sealed class Line : IDisposable
        {
            /// <summary>
            /// The markline.py process. Its standard input carries commands and its standard output
            /// carries reports.
            /// </summary>
            readonly Process p;
            readonly List<string> output = new List<string>();

            public Line(string laser = "0", [CallerFilePath] string here = "")
            {
                // The tests pass c:<port> as the fourth argument to have the script's laser dial a
                // form's listener at that port.
                p = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Path.GetDirectoryName(here), "../../stubs/devices/markline.py")}\" 0 0 0 {laser} 0")
                    { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
                // The first output line holds five space-separated ports; port i is saved as
                // Res_Port i.
                string[] ports = p.StandardOutput.ReadLine().Split(' ');
                for (int i = 0; i < 5; i++) Labels.SetSetting("Res_Port" + i, ports[i]);
                // A background thread reads every later line under the lock, so it cannot keep the
                // test process alive. It ends when the script's output closes.
                new Thread(() => { for (string l; (l = p.StandardOutput.ReadLine()) != null;) lock (output) output.Add(l); }) { IsBackground = true }.Start();
            }

            /// <summary>
            /// Returns a copy, so callers can enumerate it while the reader thread keeps appending.
            /// </summary>
            public string[] Output { get { lock (output) return output.ToArray(); } }
            /// <summary>
            /// Picks the lines that start with the word and a space, and drops that prefix. For
            /// example, "mark 001" gives "001" for Said("mark").
            /// </summary>
            public string[] Said(string what) => Output.Where(l => l.StartsWith(what + " ")).Select(l => l.Substring(what.Length + 1)).ToArray();
            public void Send(string line) => p.StandardInput.WriteLine(line);

            /// <summary>Connects all devices of the line form, sends products past the photo-eye (V100.3; the first edge
            /// only arms the form), then closes the form.</summary>
            public void Run(Form form, int products)
            {
                Labels.Find<UISymbolButton>(form, "btnConnect").PerformClick();
                Task.Run(() =>
                {
                    // The loop bound is inclusive, so products + 1 rising edges are sent. Run(f,
                    // 4) sends 5 edges, and the first of them only arms the form.
                    for (int i = 0; i <= products; i++)
                    {
                        Thread.Sleep(400);
                        Send("set V100.3 1");
                        Thread.Sleep(400);
                        Send("set V100.3 0");
                    }
                    Thread.Sleep(800);
                    // This code runs on a pool thread, so the close goes through BeginInvoke to
                    // the form's own thread. Run itself returns right after starting the task.
                    form.BeginInvoke((Action)form.Close);
                });
            }

            public void Dispose()
            {
                // The process is killed and then awaited, so its ports are closed before the next
                // test starts a new one.
                p.Kill();
                p.WaitForExit();
            }
        }

        /// <summary>
        /// Sets the product's line mode and module. A non-empty module appears as
        /// SwitchDoc,&lt;module&gt; before the codes; with an empty module none is sent.
        /// </summary>
        void Mode(string mode, string module) =>
            db.Scalar(db.Company, $"REPLACE INTO di_ex (di, diex3, diex4) VALUES ('06901234567809', '{mode}', '{module}')");

        /// <summary>
        /// exdata_1 of each detail row in id order, with '-' for NULL. For example, "已喷码,-,已喷码"
        /// means the first and third rows were marked.
        /// </summary>
        string Sprayed(string order) => db.Scalar(db.Company, $"SELECT GROUP_CONCAT(IFNULL(exdata_1, '-') ORDER BY udi_udi_sc_detail_id) FROM udi_udi_sc_detail WHERE udi_udi_sc_detail_code = '{order}'").ToString();

        UDI_SCDYForm Open(string order, params int[] ticked)
        {
            var login = Dialogs.LogIn("admin", "123456");
            login.Close();
            var sc = new SqlSugarClient(new ConnectionConfig { ConnectionString = db.Company, DbType = DbType.MySql, IsAutoCloseConnection = true })
                .Queryable<udi_udi_sc>().Where(it => it.udi_udi_sc_code == order).First();
            var form = new UDI_SCDYForm(sc);
            // Gives the event a subscriber that does nothing.
            form.TranslateValueEvent += text => { };
            form.Show();
            Tick(form, ticked);
            return form;
        }

        static void Tick(Form form, params int[] rows)
        {
            // Ticks rows by index in the 选择 column.
            foreach (int r in rows) Labels.Find<UIDataGridView>(form, "uiDataGridView1").Rows[r].Cells["选择"].Value = true;
        }

        static void Spray(Form form) => Labels.Find<UISymbolButton>(form, "btnConnectRes").PerformClick();

        [Fact]
        public void LaserMarksTheTickedCodesOnPlcTriggersAndTheRowsAreMarked() => Ui.Run(() =>
        {
            Mode("3", "M1");
            using (var line = new Line())
            {
                var form = Open("SC-L", 0, 2);
                Dialogs.When<UDI_RES_CONN1_2>(f => line.Run(f, 4));
                Spray(form);
                // Only ticked rows 0 and 2 are marked, after the module switch.
                Assert.Equal(new[] { "SwitchDoc,M1", "001", "003" }, line.Said("mark"));
                Assert.Equal(new[] { "M20.0 0", "M20.0 1" }, line.Said("W")); // photo-eye on, masked at the last code
                Assert.Equal("已喷码,-,已喷码", Sprayed("SC-L"));
                // The log names the mode of the line that was used.
                Assert.Equal("使用设备3", db.Scalar(db.Company, "SELECT detail FROM udi_log WHERE page_name = '设备控制'"));
                form.Close();
            }
        });

        [Fact]
        public void SerialLessRowsAreMarkedOnlyWhenTheQuantityWasMarked() => Ui.Run(() =>
        {
            Mode("3", "");
            using (var line = new Line())
            {
                var form = Open("SC-LN", 0, 1);
                // First pass: the quantity prompt is cancelled and the line form is closed at
                // once, so neither row may be marked.
                Dialogs.When<UIEditForm>(f => ((Button)f.Controls.Find("btnCancel", true).Single()).PerformClick());
                Dialogs.When<UDI_RES_CONN1_2>(f => f.Close());
                Spray(form);
                Assert.Equal("-,-", Sprayed("SC-LN"));

                // Second pass: quantity 2 is entered, and the line marks two products.
                Dialogs.When<UIEditForm>(f => { ((NumericUpDown)f.Controls.Find("qty", true).Single()).Value = 2; ((Button)f.Controls.Find("btnOK", true).Single()).PerformClick(); });
                Dialogs.When<UDI_RES_CONN1_2>(f => line.Run(f, 4));
                Tick(form, 0, 1); // the grid was bound again
                Spray(form);
                Assert.Equal(new[] { "B08", "B08" }, line.Said("mark"));
                Assert.Equal("已喷码,已喷码", Sprayed("SC-LN"));
                form.Close();
            }
        });

        [Fact]
        public void FullLineRejectsAnUnreadableTagAndReselectsItsRow() => Ui.Run(() =>
        {
            Mode("1", "M2");
            using (var line = new Line())
            {
                // The script's reader cannot read tag 002.
                line.Send("lose 002");
                var form = Open("SC-L", 0, 1, 2);
                Dialogs.When<UDI_RES_CONN4_2>(f => line.Run(f, 6));
                string asked = null;
                // Records the reprint question and answers it through the box's AcceptButton.
                Dialogs.When<Form>(f => { asked = f.Controls.Find("lblMessage", true).Single().Text; ((Button)f.AcceptButton).PerformClick(); }, f => f.GetType().Name == "UIMessageForm");
                Spray(form);
                Assert.Equal(new[] { "001", "002", "003" }, line.Said("tag"));
                Assert.Equal(new[] { "SwitchDoc,M2", "001", "003" }, line.Said("mark"));
                // The unreadable tag makes 002 fail, so it is not marked, the camera reports NG,
                // and M20.2 is written again after the last code.
                Assert.Equal(new[] { "001", "NG", "003" }, line.Said("seen"));
                Assert.Equal(new[] { "M20.0 0", "M20.0 1", "M20.2 0", "M20.2 1", "M20.2 0" }, line.Said("W"));
                Assert.Equal("已喷码,-,已喷码", Sprayed("SC-L"));
                Assert.Equal("存在未完成项，是否补打？", asked);
                var grid = Labels.Find<UIDataGridView>(form, "uiDataGridView1");
                // After the run, only the failed row is ticked again.
                Assert.Equal(new[] { false, true, false }, grid.Rows.Cast<DataGridViewRow>().Select(r => Equals(true, r.Cells["选择"].Value)));
                form.Close();
            }
        });

        [Fact]
        public void FullLineRejectsAnItemTheReaderReportsAnUnknownErrorFor() => Ui.Run(() =>
        {   // a reader of the test's own answers status 0x01 with error 0x84 (neither 0x83 nor 0x8C)
            var reader = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            reader.Start();
            Labels.SetSetting("Res_Port2", ((System.Net.IPEndPoint)reader.LocalEndpoint).Port.ToString());
            var form = new UDI_RES_CONN4_2();
            // Two items are queued in both lists before connecting to the reader.
            form.strIncomingAll1.AddRange(new[] { "001", "002" });
            form.strIncomingAll2.AddRange(new[] { "001", "002" });
            form.Show();
            Labels.Find<UISymbolButton>(form, "btnConnect2").PerformClick();
            using (var rfid = reader.AcceptTcpClient())
            {
                // The frame the reader answers with once the form connects.
                rfid.GetStream().Write(new byte[] { 2, 0, 3, 0x01, 0x84, 3 }, 0, 6);
                // Pumps the UI for up to 5 s until a rejected item appears.
                for (var until = DateTime.Now.AddSeconds(5); form.strIncomingAllE.Count == 0 && DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
            }
            // The first item is rejected. Its slot in strIncomingAll2 becomes an empty string
            // instead of being removed.
            Assert.Equal(new[] { "001" }, form.strIncomingAllE);
            Assert.Equal(new[] { "", "002" }, form.strIncomingAll2);
            form.Close();
            reader.Stop();
        });

        [Fact]
        public void PlcConnectedTwiceCountsEachProductOnce() => Ui.Run(() =>
        {
            using (var line = new Line())
            {
                var form = new UDI_RES_CONN1_2();
                form.strIncomingAll2.AddRange(new[] { "001", "002" });
                form.Show();
                var connect = Labels.Find<UISymbolButton>(form, "btnConnect0");
                connect.PerformClick();
                // Connecting twice must not leave two poll loops that each count the same edge.
                connect.PerformClick();
                // Two rising edges: the first arms the form and the second counts one product of
                // the two queued.
                foreach (var v in new[] { 1, 0, 1, 0 }) // the first edge only arms the form
                {
                    line.Send("set V100.3 " + v);
                    Thread.Sleep(400); // every poll loop reads the bit while the UI thread is busy
                    for (var until = DateTime.Now.AddMilliseconds(400); DateTime.Now < until; Thread.Sleep(1)) Application.DoEvents();
                }
                Assert.Empty(line.Said("W")); // one product of two: the photo-eye is not masked
                form.Close();
            }
        });
    
        [Fact]
        public void CameraRejectsAnUnreadableMarkWithTheLaserDialingIn() => Ui.Run(() =>
        {
            Mode("2", "M3");
            // Binds port 0 to learn a free port, then releases it for the form's listener.
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Labels.SetSetting("Res_Mode3", "客户端"); // the form listens, the laser connects
            try
            {
                using (var line = new Line("c:" + port))
                {
                    // The script's camera reads 002 as unreadable.
                    line.Send("smudge 002");
                    var form = Open("SC-L", 0, 1, 2);
                    var drawn = new List<bool>();
                    Dialogs.When<UDI_RES_CONN2_2>(f =>
                    {
                        // On closing, records whether the 序号 and 相机状态 cells of each displayed row
                        // that has a camera status were painted.
                        line.Run(f, 6);
                        f.FormClosing += (s, e) =>
                        {   // the status lines written into the grid, several a cell, are drawn, and so is 序号 beside them
                            var udv = Labels.Find<UIDataGridView>(f, "udv");
                            drawn.AddRange(udv.Rows.Cast<DataGridViewRow>().Where(r => r.Displayed && Convert.ToString(r.Cells["相机状态"].Value) != "")
                                .SelectMany(r => new[] { Labels.Drawn(udv, r.Index, "序号"), Labels.Drawn(udv, r.Index, "相机状态") }));
                        };
                    });
                    // Declines the reprint question through the box's CancelButton.
                    Dialogs.When<Form>(f => ((Button)f.CancelButton).PerformClick(), f => f.GetType().Name == "UIMessageForm");
                    Spray(form);
                    // Unlike the RFID case, 002 is marked; only the camera rejects it. The
                    // rejection is written on M20.3, and its row gets no exdata_1.
                    Assert.Equal(new[] { "001", "002", "003" }, line.Said("mark"));
                    Assert.Equal(new[] { "001", "NG", "003" }, line.Said("seen"));
                    Assert.Equal(new[] { "M20.0 0", "M20.0 1", "M20.3 0", "M20.3 1", "M20.3 0" }, line.Said("W"));
                    Assert.Equal("已喷码,-,已喷码", Sprayed("SC-L"));
                    Assert.NotEmpty(drawn);
                    Assert.All(drawn, Assert.True);
                    form.Close();
                }
            }
            finally { Labels.SetSetting("Res_Mode3", "服务端"); }
        });

        [Fact]
        public void TestPanelRunsACycleWithNothingQueuedWithoutCrashing() => Ui.Run(() =>
        {   // UDI_RES_CONN4 (质检报告's test button) starts with empty queues; the laser stand-in dials its listener
            using (var line = new Line("c:" + FreePort()))
            {
                var said = Dialogs.Said();
                var form = new UDI_RES_CONN4();
                form.Show();
                Labels.Find<UISymbolButton>(form, "btnConnect").PerformClick();
                // Waits up to 10 s until btnConnect1 shows the lit colour (110, 190, 40), which
                // the failed-connect tests assert is absent.
                for (var until = DateTime.Now.AddSeconds(10); Labels.Find<UISymbolButton>(form, "btnConnect1").FillColor != System.Drawing.Color.FromArgb(110, 190, 40) && DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
                // With nothing queued, a request must report that everything was sent and must not
                // throw.
                Labels.Find<UISymbolButton>(form, "btnRequest").PerformClick();
                Assert.Equal(new[] { "内容已全部发送完毕" }, said);
                form.Close();
            }
        });

        [Fact]
        public void TestPanelWithAnUnreachableWriterAsksToConnectIt() => Ui.Run(() =>
        {
            using (var line = new Line("c:" + FreePort()))
            {
                // Overrides the writer port that Line saved, so device 1 cannot connect.
                Labels.SetSetting("Res_Port1", FreePort().ToString()); // nothing listens there
                var said = Dialogs.Said();
                var form = new UDI_RES_CONN4();
                form.strIncomingAll1.Add("001");
                form.strIncomingAll2.Add("001");
                form.Show();
                Labels.Find<UISymbolButton>(form, "btnConnect").PerformClick();
                for (var until = DateTime.Now.AddSeconds(10); said.Count == 0 && DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
                Labels.Find<UISymbolButton>(form, "btnRequest").PerformClick();
                // The failed connect warns once, and a later request asks to connect device 1.
                Assert.Equal(new[] { "网口配置错误，请检查！", "请先连接设备1" }, said);
                form.Close();
            }
        });

        /// <summary>A form of type listening for the laser at port (UDI_RES_CONN4 always does), one item queued, started by 连接; the caller sets Res_Mode3 back.</summary>
        static Form ListenForLaser(Type type, int port)
        {
            // Res_Mode3 set to 客户端 makes the form listen at Res_Port3.
            Labels.SetSetting("Res_Port3", port.ToString());
            Labels.SetSetting("Res_Mode3", "客户端");
            var form = (Form)Activator.CreateInstance(type);
            // Only the types that declare these queue fields get an item; for the others the
            // null-conditionals skip the Add.
            foreach (var queue in new[] { "strIncomingAll1", "strIncomingAll2" }) ((List<string>)type.GetField(queue)?.GetValue(form))?.Add("001");
            form.Show();
            Labels.Find<UISymbolButton>(form, "btnConnect3").PerformClick();
            return form;
        }

        [Theory]
        [InlineData(typeof(UDI_RES_CONN1_2))]
        [InlineData(typeof(UDI_RES_CONN2_2))]
        [InlineData(typeof(UDI_RES_CONN4_2))]
        [InlineData(typeof(UDI_RES_CONN4))]
        public void LaserListenerAsksToConnectBeforeTheLaserDialsInAndStopsWithTheForm(Type type) => Ui.Run(() =>
        {
            int port = FreePort();
            try
            {
                var said = Dialogs.Said();
                var form = ListenForLaser(type, port);
                Labels.Find<UISymbolButton>(form, "btnSend").PerformClick();
                Assert.Equal(new[] { "请先连接设备3" }, said);
                form.Close();
                // Gives the listener time to close. The refused connection then proves it stopped
                // with the form.
                Thread.Sleep(300);
                Assert.Throws<System.Net.Sockets.SocketException>(() => new System.Net.Sockets.TcpClient().Connect(System.Net.IPAddress.Loopback, port));
            }
            finally { Labels.SetSetting("Res_Mode3", "服务端"); }
        });

        [Theory]
        [InlineData(typeof(UDI_RES_CONN1_2))]
        [InlineData(typeof(UDI_RES_CONN2_2))]
        [InlineData(typeof(UDI_RES_CONN4_2))]
        public void LaserListenerStartedTwiceServesOneLaserAndTheNextAfterItHangsUp(Type type) => Ui.Run(() =>
        {
            int port = FreePort();
            try
            {
                var form = ListenForLaser(type, port);
                // A second start must not leave two listeners accepting lasers.
                Labels.Find<UISymbolButton>(form, "btnConnect3").PerformClick(); // started again: the first accept thread ends
                // Waits for the form to accept this laser, clicks send, and returns the text of
                // one read of up to 64 bytes.
                Func<System.Net.Sockets.TcpClient, string> sent = laser =>
                {
                    Thread.Sleep(500);
                    Labels.Find<UISymbolButton>(form, "btnSend").PerformClick();
                    var got = new byte[64];
                    return System.Text.Encoding.UTF8.GetString(got, 0, laser.GetStream().Read(got, 0, got.Length));
                };
                using (var first = new System.Net.Sockets.TcpClient("127.0.0.1", port) { ReceiveTimeout = 3000 })
                using (var next = new System.Net.Sockets.TcpClient("127.0.0.1", port) { ReceiveTimeout = 3000 }) // waits for the first
                {
                    Assert.Equal("001;;", sent(first));
                    first.Close(); // the first laser hangs up
                    // After the first laser hangs up, the next one is served and receives the same
                    // queued item.
                    Assert.Equal("001;;", sent(next));
                }
                form.Close();
            }
            finally { Labels.SetSetting("Res_Mode3", "服务端"); }
        });

        [Theory]
        [InlineData(typeof(UDI_RES_CONN1_2))]
        [InlineData(typeof(UDI_RES_CONN2_2))]
        [InlineData(typeof(UDI_RES_CONN4_2))]
        public void LaserConnectThatFailsLeavesTheButtonUnlit(Type type) => Ui.Run(() =>
        {
            Labels.SetSetting("Res_Port3", FreePort().ToString()); // nothing listens there; the form dials out
            var form = (Form)Activator.CreateInstance(type);
            form.Show();
            var connect = Labels.Find<UISymbolButton>(form, "btnConnect3");
            connect.PerformClick();
            var log = Labels.Find<UIRichTextBox>(form, "RT3");
            // Pumps the UI for up to 10 s until the laser log RT3 shows the error.
            for (var until = DateTime.Now.AddSeconds(10); !log.Text.Contains("服务错误") && DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
            Assert.Contains("服务错误", log.Text);
            Assert.NotEqual(System.Drawing.Color.FromArgb(110, 190, 40), connect.FillColor);
            form.Close();
        });

        [Theory]
        [InlineData(typeof(UDI_RES_CONN2_2))]
        [InlineData(typeof(UDI_RES_CONN4_2))]
        [InlineData(typeof(UDI_RES_CONN4))]
        public void CameraTriggerAfterAFailedConnectAsksToConnect(Type type) => Ui.Run(() =>
        {
            Labels.SetSetting("Res_Port4", FreePort().ToString()); // nothing listens there
            var said = Dialogs.Said();
            var form = (Form)Activator.CreateInstance(type);
            form.Show();
            Labels.Find<UISymbolButton>(form, "btnConnect4").PerformClick();
            // Waits up to 10 s for the failed-connect warning.
            for (var until = DateTime.Now.AddSeconds(10); said.Count == 0 && DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
            // Triggering the camera after the failed connect asks to connect device 4.
            Labels.Find<UISymbolButton>(form, "btnRcv").PerformClick();
            Assert.Equal(new[] { "网口配置错误，请检查！", "请先连接设备4" }, said);
            Assert.NotEqual(System.Drawing.Color.FromArgb(110, 190, 40), Labels.Find<UISymbolButton>(form, "btnConnect4").FillColor);
            form.Close();
        });

        [Theory]
        [InlineData(typeof(UDI_RES_CONN2_2))]
        [InlineData(typeof(UDI_RES_CONN4_2))]
        public void CameraWithAMalformedPortWarnsAndARejectWithNoCodeLeftRecordsNothing(Type type) => Ui.Run(() =>
        {
            // A port that is not a number.
            Labels.SetSetting("Res_Port4", "x");
            var said = Dialogs.Said();
            var form = (Form)Activator.CreateInstance(type);
            form.Show();
            Labels.Find<UISymbolButton>(form, "btnConnect4").PerformClick();
            for (var until = DateTime.Now.AddSeconds(5); said.Count == 0 && DateTime.Now < until; Thread.Sleep(50)) Application.DoEvents();
            // With nothing queued, checking every code finds no item to reject.
            Labels.Find<UISymbolButton>(form, "btnRequest4").PerformClick(); // nothing queued: every code is checked
            if (type == typeof(UDI_RES_CONN4_2)) Labels.Find<UISymbolButton>(form, "btnRequest2").PerformClick(); // and read
            // Only the port warning appears, and no item is recorded as rejected.
            Assert.Equal(new[] { "网口配置错误，请检查！" }, said);
            Assert.Empty((List<string>)type.GetField("strIncomingAllE").GetValue(form));
            form.Close();
        });

        static int FreePort()
        {
            // Binding port 0 lets the system pick a free port. Stopping the listener leaves the
            // port free for the caller.
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }
    }
}
