using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriviTo.Tests
{
    /// <summary>
    /// A fresh program folder for each test: the shipped Meters.bda, Record.bda and alert.wav copied
    /// into a new temporary folder, made the current directory as the program expects.
    /// </summary>
    static class Fixture
    {
        public static string Fresh()
        {
            string from = AppDomain.CurrentDomain.BaseDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "privito-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "web"));
            File.Copy(Path.Combine(from, "Meters.bda"), Path.Combine(dir, "Meters.bda"));
            File.Copy(Path.Combine(from, "Record.bda"), Path.Combine(dir, "Record.bda"));
            File.Copy(Path.Combine(from, "alert.wav"), Path.Combine(dir, "alert.wav"));
            Environment.CurrentDirectory = dir;
            return dir;
        }

        /// <summary>
        /// Runs act, answering every modal dialog it opens (message boxes included) with answer;
        /// returns the texts of the dialogs' labels, in order.
        /// </summary>
        public static List<string> Answer(DialogResult answer, Action act)
        {
            List<string> seen = new List<string>();
            List<Form> before = new List<Form>();
            foreach (Form f in Application.OpenForms) before.Add(f);
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += delegate
            {
                foreach (Form f in new List<Form>(OpenForms()))
                {
                    if (before.Contains(f) || !f.Modal) continue;
                    foreach (Control c in f.Controls) if (c is Label) seen.Add(c.Text);
                    if (f.GetType().Name == "MessageBoxForm") seen.Add(Field<string>(f, "msgbox_text"));
                    f.DialogResult = answer;
                }
            };
            t.Start();
            try { act(); } finally { t.Stop(); t.Dispose(); }
            return seen;
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        /// <summary>Pumps the message loop until done() or the timeout.</summary>
        public static bool Wait(Func<bool> done, int ms)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!done() && w.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Adds a device through the AddHard dialog, as a user does; a port that is not there yet
        /// is made as an empty file. Returns the device's slot.
        /// </summary>
        public static int AddDevice(string driver, string port, string name, int addr)
        {
            if (!File.Exists(port)) File.WriteAllText(port, "");
            int slot = App.FindFristHard();
            AddHard form = new AddHard();
            form.Show();
            Field<ComboBox>(form, "DriverName").Text = driver;
            Field<ComboBox>(form, "ComPort").Text = port;
            Field<TextBox>(form, "HardName").Text = name;
            Field<TextBox>(form, "Addr").Text = addr.ToString();
            Field<TextBox>(form, "MaxChannel").Text = "48";
            Answer(DialogResult.OK, () => Call(form, "AddHardButton_Click", null, EventArgs.Empty));
            form.Close();
            return slot;
        }

        /// <summary>What the stubs program printed, line by line.</summary>
        public static readonly List<string> Printed = new List<string>();

        /// <summary>Starts the stubs program with args, its output going to Printed.</summary>
        public static Process Stubs(string args)
        {
            string sim = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Simulator.exe");
            Process simulator = new Process { StartInfo = new ProcessStartInfo("mono", sim + " " + args) { UseShellExecute = false, RedirectStandardOutput = true } };
            Printed.Clear();
            simulator.OutputDataReceived += (o, e) => { if (e.Data != null) lock (Printed) Printed.Add(e.Data); };
            simulator.Start();
            simulator.BeginOutputReadLine();
            Wait(() => { lock (Printed) return Printed.Count > 0; }, 5000);
            return simulator;
        }

        /// <summary>
        /// A socat pty pair whose program end is linked as port (e.g. COM1) in the current folder,
        /// with the stubs program in the given mode (instrument specs, or "modem") on the other end.
        /// </summary>
        public static Process[] Line(string port, string mode, params string[] instruments)
        {
            string far = Path.Combine(Environment.CurrentDirectory, port + ".far");
            Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + far);
            Wait(() => File.Exists(far) && File.Exists(port), 3000);
            return new[] { Stubs(mode + " " + far + " " + string.Join(" ", instruments)), socat };
        }

        public static void Stop(Process[] processes)
        {
            foreach (Process p in processes) { try { p.Kill(); p.WaitForExit(); } catch (InvalidOperationException) { } }
        }

        /// <summary>Shows the main window; ServerManager is answered, so acquisition stays off.</summary>
        public static MainFrame ShowMain()
        {
            App.pMainFrame = new MainFrame();
            Answer(DialogResult.Cancel, () => App.pMainFrame.Show());
            return App.pMainFrame;
        }

        /// <summary>The main window with a Modbus device on COM1 that counts as communicating.</summary>
        public static MainFrame ShowMainWithDevice()
        {
            Fresh();
            MainFrame main = ShowMain();
            AddDevice("Modbus RTU", "COM1", "M1", 1);
            App.m_Hard[0].ErrorNum = 0;
            return main;
        }

        public static void CloseMain()
        {
            App.pMainFrame.StopServer();
            App.pMainFrame.StopWeb();
            App.pMainFrame.Dispose();
        }

        /// <summary>Calls a private handler the way its control's event would.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            Type[] types = Array.ConvertAll(args, a => a == null ? typeof(object) : a.GetType());
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static, null, types, null)
                .Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }
    }
}
