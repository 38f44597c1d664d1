using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValvaTro.Tests
{
    /// <summary>
    /// A pty made by socat and linked under a port name in the working folder; every byte the
    /// program writes to that port is appended to a log file, read back here.
    /// </summary>
    sealed class Pty : IDisposable
    {
        readonly Process socat;
        readonly string log;

        public Pty(string name)
        {
            log = Path.GetFullPath(name + ".log");
            File.Delete(name);
            socat = Process.Start(new ProcessStartInfo("socat",
                "-u PTY,link=" + name + ",raw,echo=0 CREATE:" + log) { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(name); i++) Thread.Sleep(20);
        }

        public byte[] Bytes()
        {
            using (var f = new FileStream(log, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
            {
                var b = new byte[f.Length];
                f.Read(b, 0, b.Length);
                return b;
            }
        }

        /// <summary>Waits until count bytes have arrived, then a little longer for any extra.</summary>
        public string Hex(int count)
        {
            for (int i = 0; i < 150 && Bytes().Length < count; i++) Thread.Sleep(20);
            Thread.Sleep(100);
            return BitConverter.ToString(Bytes()).Replace("-", " ");
        }

        public void Dispose()
        {
            if (!socat.HasExited) socat.Kill();
            socat.WaitForExit();
        }
    }

    static class Rig
    {
        /// <summary>A fresh working folder, where the programs' port names are looked up.</summary>
        public static void NewFolder()
        {
            var dir = Path.Combine(Path.GetTempPath(), "valvatro-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Raises the control's Click event, as a click of the user does.</summary>
        public static void Click(object form, string name)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get<Control>(form, name), new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs body while a timer answers each modal window: a message box is closed and its
        /// text kept; any other open form is handed to other.
        /// </summary>
        public static List<string> Answering(Action body, Action<Form> other = null)
        {
            var texts = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in new ArrayList(Application.OpenForms))
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add(Get<string>(f, "msgbox_text"));
                            f.Close();
                        }
                        else if (other != null)
                            other(f);
                    }
                };
                timer.Start();
                body();
            }
            return texts;
        }

        /// <summary>Answers the file dialog, when it is the form shown, with file and Open.</summary>
        public static void ChooseFile(Form shown, OpenFileDialog dialog, string file)
        {
            if (shown != GetBase<Form>(dialog, "form"))
                return;
            GetBase<ComboBox>(dialog, "fileNameComboBox").Text = file;
            GetBase<Button>(dialog, "openSaveButton").PerformClick();
        }

        static T GetBase<T>(FileDialog d, string name)
        {
            return (T)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
        }
    }
}
