using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using CYVEZO.Utilities;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CYVEZO.Tests
{
    /// <summary>Fresh auth (udi_cer) and company (udi_company) databases from db/schema.sql on the MariaDB
    /// of test.sh (CYVEZO_TEST_DB), with ServerInfo and the sample company pointing at them.</summary>
    public class DbFixture
    {
        public static readonly string Server = Environment.GetEnvironmentVariable("CYVEZO_TEST_DB")
            ?? "server=127.0.0.1;port=3317;uid=root;pwd=;SslMode=none;charset=utf8mb4";
        public readonly string Auth = Server + ";database=udi_cer";
        public readonly string Company = Server + ";database=udi_company;";

        public DbFixture()
        {
            MonoConfig.Use();
            using (var c = new MySqlConnection(Server))
            {
                c.Open();
                new MySqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")), c).ExecuteNonQuery();
                var cmd = new MySqlCommand("UPDATE udi_cer.udi_cer_company SET udi_cer_company_sqlconnection = @cs, udi_cer_company_sqlconnection_erp = @cs", c);
                cmd.Parameters.AddWithValue("@cs", Company);
                cmd.ExecuteNonQuery();
            }
            ServerInfo.UpdateAddress(Auth);
        }

        public object Scalar(string db, string sql)
        {
            using (var c = new MySqlConnection(db))
            {
                c.Open();
                return new MySqlCommand(sql, c).ExecuteScalar();
            }
        }
    }

    /// <summary>Runs test code on one UI thread (STA, with a message loop, like the program's);
    /// rethrows what fails there. The forms a test left are finalized while the UI thread waits
    /// (libgdiplus frees fonts unsafely when the finalizer and the UI thread do so at once).</summary>
    public static class Ui
    {
        static readonly Control ui = Start();

        static Control Start()
        {
            var ready = new ManualResetEvent(false);
            Control c = null;
            var t = new Thread(() => { c = new Control(); c.CreateControl(); ready.Set(); Application.Run(); }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            ready.WaitOne();
            return c;
        }

        public static void Run(Action action)
        {
            Exception error = null;
            var done = ui.BeginInvoke((Action)(() => { try { action(); } catch (Exception e) { error = e; } finally { Dialogs.Pending.ForEach(t => t.Dispose()); Dialogs.Pending.Clear(); GC.Collect(); GC.WaitForPendingFinalizers(); } }));
            Assert.True(done.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(1)), "UI thread did not finish");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    }
}
