using DataTest;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataTest.Tests
{
    /// <summary>
    /// Runs every test body on one STA thread that owns all forms, so the program's Invoke calls
    /// reach a thread that pumps messages; holds the one main window the tests share.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "datatest" + Guid.NewGuid().ToString("N"));
        public static readonly string Sample = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/LOGGER"));
        static Form1 main;

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Environment.SetEnvironmentVariable("DATATEST_DRIVES", "");
        }

        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            done.Wait();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void Pump(Func<bool> until, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(until(), "timed out");
        }

        /// <summary>The main window, started once with English captions.</summary>
        public static Form1 Main
        {
            get
            {
                if (main == null) main = Start(true);
                return main;
            }
        }

        public static Form1 Start(bool english)
        {
            Properties.Settings.Default.Language = english;
            Properties.Settings.Default.DataFolder = Path.Combine(Root, "data");
            Form1 form = new Form1();
            form.Show();
            Pump(() => form.selectdeviec != null && form.selectdeviec.Visible);
            return form;
        }

        /// <summary>Copies a drive folder (the sample drive by default) to Root/name and names it in DATATEST_DRIVES.</summary>
        public static string Drive(string name, string from = null)
        {
            string path = Path.Combine(Root, name);
            foreach (string file in Directory.GetFiles(from ?? Sample, "*", SearchOption.AllDirectories))
            {
                string dest = path + file.Substring((from ?? Sample).Length);
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                File.Copy(file, dest);
            }
            Environment.SetEnvironmentVariable("DATATEST_DRIVES", Environment.GetEnvironmentVariable("DATATEST_DRIVES") + Path.PathSeparator + path);
            return path;
        }

        public static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).Single();
        }

        public static void Menu(Form1 form, string name)
        {
            form.MainMenuStrip.Items[name].PerformClick();
        }

        /// <summary>Chooses the drive in Select Device, presses OK and pumps until the load has ended; returns the status texts seen between pumps.</summary>
        public static List<string> Load(Form1 form, string drive)
        {
            form.GetDevice();
            Menu(form, "selectTheDeviceLetterToolStripMenuItem");
            form.selectdeviec.comboBox1.SelectedIndex = form.selectdeviec.comboBox1.Items.IndexOf(Path.GetFileName(drive) + "(" + drive + ")");
            Button ok = (Button)Find(form.selectdeviec, "button1");
            ok.PerformClick();
            List<string> texts = new List<string>();
            Pump(() => { texts.Add(form.lblshowtext.Text); return ok.Enabled; });
            return texts;
        }

        /// <summary>Runs body while a timer closes each message box it shows; returns their texts.</summary>
        public static List<string> MessageBoxes(Action body)
        {
            List<string> texts = new List<string>();
            Answer(form =>
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text == null) return;
                texts.Add((string)text.GetValue(form));
                form.Close();
            }, body);
            return texts;
        }

        /// <summary>Runs body while a timer hands every open form to answer.</summary>
        public static void Answer(Action<Form> answer, Action body)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) answer(form); };
            timer.Start();
            try
            {
                body();
                Application.DoEvents();
            }
            finally
            {
                timer.Dispose();
            }
        }
    }
}
