/*
 * Lets the tests drive the program's forms. The first use starts the test service on a free
 * loopback port on a background thread. Run builds a frmMain on a new STA thread and rethrows
 * whatever the test body threw there. The accessors read the form's private controls by field name
 * through reflection. Parallel runs are off, so tests sharing this service, the environment
 * variable and the temp files run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using STAAD_DesignDataExtractorEuroCode;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Runs the program's forms on a thread of their own and answers the dialogs they open.</summary>
    static class Ui
    {
        public static readonly string ServiceUrl = StartService();

        private static string StartService()
        {
            // Binding port 0 lets the system choose a free port, and stopping the listener at once
            // frees it for the service to bind.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            new Thread(() => EuroCodeService.Program.Main(new[] { url })) { IsBackground = true }.Start();
            // The half-second wait gives the service thread time to start listening before the
            // first request.
            Thread.Sleep(500);
            return url;
        }

        public static void Run(Action<frmMain> aBody)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (frmMain main = new frmMain())
                    {
                        main.Show();
                        aBody(main);
                    }
                }
                catch (Exception ex) { error = ex; }
            });
            // Windows Forms controls and dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // The error from the form's thread is kept as the inner exception, so the test fails
            // with its original message and stack.
            if (error != null) throw new Exception("On the form's thread", error);
        }

        public static T Field<T>(object aOwner, string aName)
        {
            // GetField returns null for an unknown name, so a renamed field fails here with a
            // NullReferenceException.
            return (T)aOwner.GetType().GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aOwner);
        }

        public static TreeView Tree(frmMain aMain)
        {
            return Field<TreeView>(aMain, "kryptonTreeView1");
        }

        public static ComponentFactory.Krypton.Docking.KryptonDockableNavigator Navigator(frmMain aMain)
        {
            return Field<ComponentFactory.Krypton.Docking.KryptonDockableNavigator>(aMain, "kryptonDockableNavigator1");
        }

        public static List<KryptonPage> Pages(frmMain aMain)
        {
            return Navigator(aMain).Pages.ToList();
        }

        /// <summary>Clicks "Read STAAD data", picks aFile in the file dialog and answers each message with OK;
        /// returns the text of the program's messages.</summary>
        public static List<string> ReadStaadData(frmMain aMain, string aFile, string aServiceUrl = null)
        {
            List<string> messages = new List<string>();
            // A Windows Forms timer ticks through this thread's message loop, which the modal
            // dialogs keep pumping. Every 200 ms it can therefore find and answer them while
            // PerformClick is still blocked.
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += delegate
            {
                // ToList copies the open forms first, because clicking a dialog's button closes it
                // and would change Application.OpenForms during the enumeration.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.AcceptButton != null).ToList())
                {
                    if (dialog is TalvorixES.Introduction.frmMsgInfo)
                    {
                        messages.Add(string.Join("\n", dialog.Controls.OfType<Label>().Select(l => l.Text)));
                    }
                    dialog.AcceptButton.PerformClick();
                }
            };
            Environment.SetEnvironmentVariable("EUROCODE_SERVICE_URL", aServiceUrl ?? ServiceUrl);
            Field<OpenFileDialog>(aMain, "openFileDialog1").FileName = aFile;
            answer.Start();
            Field<Button>(aMain, "kryptonButton1").PerformClick();
            answer.Stop();
            return messages;
        }
    }
}
