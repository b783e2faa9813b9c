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
