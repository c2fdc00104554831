using System;
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>Connections open on the server once the pools have closed their idle ones: one a client left open stays counted.</summary>
        public long Connections()
        {
            MySqlConnection.ClearAllPools();
            return Convert.ToInt64(Scalar(Server, "SELECT VARIABLE_VALUE FROM information_schema.GLOBAL_STATUS WHERE VARIABLE_NAME = 'THREADS_CONNECTED'"));
        }
    }

    /// <summary>Runs test code on one UI thread (STA, with a message loop, like the program's);
    /// rethrows what fails there. The forms a test left are finalized while the UI thread waits
    /// (libgdiplus frees fonts unsafely when the finalizer and the UI thread do so at once).
    /// A test that misses a dialog or a device line fails alone: the forms it opened are closed (a
    /// dialog's own loop runs that), and a UI thread that still does not come free is replaced.</summary>
    public static class Ui
    {
        static Thread thread;
        static Control ui = Start();

        // The runner unloads the tests' domain at the end, aborting a UI thread still in its loop (seen mid-paint, after
        // which the domain's finalizers hung): the loop ends first, with the forms the tests left.
        static Ui() => AppDomain.CurrentDomain.DomainUnload += (s, e) =>
        {
            ui.Invoke((Action)(() => { Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Dispose()); Application.ExitThread(); }));
            thread.Join(TimeSpan.FromSeconds(10));
        };

        static Control Start()
        {
            var ready = new ManualResetEvent(false);
            Control c = null;
            thread = new Thread(() => { c = new Control(); c.CreateControl(); ready.Set(); Application.Run(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return c;
        }

        public static void Run(Action action)
        {
            Exception error = null;
            HashSet<Form> before = null;
            var done = ui.BeginInvoke((Action)(() => { before = new HashSet<Form>(Application.OpenForms.Cast<Form>()); try { action(); } catch (Exception e) { error = e; } finally { Dialogs.Pending.ForEach(t => t.Dispose()); Dialogs.Pending.Clear(); GC.Collect(); GC.WaitForPendingFinalizers(); } }));
            bool late = !done.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(1));
            for (int i = 0; i < 10 && !done.IsCompleted; i++)
            {
                ui.BeginInvoke((Action)(() => Application.OpenForms.Cast<Form>().Where(f => before?.Contains(f) != true).Reverse().ToList().ForEach(f => f.Close())));
                done.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(3));
            }
            if (!done.IsCompleted) { thread.Abort(); ui = Start(); }
            Assert.False(late, "UI thread did not finish");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    }
}
