using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Helpers for driving the programs' modal dialogs and for a clean settings key.
    /// </summary>
    public static class Dialogs
    {
        /// <summary>
        /// Runs answer on the first open form of type T, from a timer of the modal loop that
        /// showDialog starts.
        /// </summary>
        public static void Answer<T>(Action<T> answer, Action showDialog) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    answer(form);
                }
            };
            timer.Start();
            try
            {
                showDialog();
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// Deletes RDVRTool's settings key; a new cRegistry then writes its defaults.
        /// </summary>
        public static void ClearSettings()
        {
            Registry.CurrentUser.DeleteSubKeyTree(RDVRTool.cRegistry.PRODUCT_KEY, false);
        }

        /// <summary>
        /// Default settings, but aimed at 127.0.0.1 and the given port.
        /// </summary>
        public static void AimSettingsAt(uint nPort)
        {
            ClearSettings();
            RDVRTool.cRegistry reg = new RDVRTool.cRegistry();
            reg.m_env.strTargetIPA = "127.0.0.1";
            reg.m_env.nPort = nPort;
            reg.WriteReg(RDVRTool.cRegistry.FLAG_MASK);
        }

        /// <summary>
        /// A port of 127.0.0.1 that nothing listens on.
        /// </summary>
        public static uint ClosedPort()
        {
            System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            uint nPort = (uint)((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return nPort;
        }

        /// <summary>
        /// Runs RDVRTool's Main in this process and closes its main window once shown; from then
        /// on RDVRTool is the entry assembly, as in the program itself. Returns the window's title.
        /// </summary>
        public static string RunProgram()
        {
            string title = null;
            Answer<RDVRTool.MainForm>(main =>
            {
                title = main.Text;
                main.Close();
            }, () => AppDomain.CurrentDomain.ExecuteAssembly(typeof(RDVRTool.MainForm).Assembly.Location));
            return title;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
