using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EyesRelax.Tests
{
    /// <summary>
    /// Runs test bodies on an STA thread with a message loop at hand, and reaches the forms'
    /// private controls.
    /// </summary>
    static class Ui
    {
        public static readonly string SettingsFile =
            Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "EyesRelax.xml");

        [DllImport("libc")]
        private static extern int dup(int fd);

        [DllImport("libc")]
        private static extern int dup2(int oldFd, int newFd);

        [DllImport("libc")]
        private static extern int creat(string path, int mode);

        [DllImport("libc")]
        private static extern int close(int fd);

        public static void Run(Action body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    body();
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Dispose();
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>
        /// Runs body with the process's native stderr (where the winmm stand-in writes each MCI
        /// command) going to a temporary file, and gives what was written there.
        /// </summary>
        public static string CaptureStderr(Action body)
        {
            string path = Path.GetTempFileName();
            int stderr = dup(2);
            int file = creat(path, 0x180); // mode 0600
            dup2(file, 2);
            close(file);
            try
            {
                body();
            }
            finally
            {
                dup2(stderr, 2);
                close(stderr);
            }

            string written = File.ReadAllText(path);
            File.Delete(path);
            return written;
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Click(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        /// <summary>
        /// Clicks a button of owner that opens a modal T, and acts on T once it shows.
        /// </summary>
        public static void ClickAndHandle<T>(object owner, string button, Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Open<T>();
                if (form != null)
                {
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
            Click(owner, button);
            timer.Dispose();
        }

        public static Form1 NewForm1()
        {
            // Shown, as modal dialogs need a visible owner under Mono; the tests tick it themselves.
            var form1 = new Form1();
            form1.Show();
            Get<System.Windows.Forms.Timer>(form1, "timer1").Stop();
            return form1;
        }

        public static void Tick(Form1 form1, int times)
        {
            for (int i = 0; i < times; i++)
            {
                form1.timer1_Tick(null, EventArgs.Empty);
            }
        }
    }
}
