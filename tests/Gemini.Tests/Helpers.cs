using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gemini.Tests
{
    /// <summary>
    /// A unit of stubs/GeminiUnit plugged for the test (registry keys, plotter and feeder).
    /// </summary>
    public sealed class Unit : IDisposable
    {
        public static readonly string Repo = FindRepo();
        public readonly string Serial;
        public readonly string Location;
        public readonly string Folder;
        private readonly Process plug;

        public Unit(string serial, int hub, string options = "")
        {
            Serial = serial;
            Location = "Port_#0001.Hub_#" + hub.ToString("0000");
            Folder = Path.Combine(Path.GetTempPath(), "gemini-units");
            Directory.CreateDirectory(Folder);
            File.Delete(PlotterLog);
            ProcessStartInfo psi = new ProcessStartInfo("bash", "\"" + Repo + "/stubs/GeminiUnit/plug\" " + serial + " " + hub + " " + Folder + " " + options);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            plug = Process.Start(psi);
            Assert.StartsWith("plugged", plug.StandardOutput.ReadLine());
        }

        public string PlotterLog { get { return Path.Combine(Folder, "plotter-" + Serial + ".log"); } }

        public string Log() { return File.Exists(PlotterLog) ? File.ReadAllText(PlotterLog) : ""; }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + plug.Id).WaitForExit();
            plug.WaitForExit(10000);
        }

        private static string FindRepo()
        {
            string dir = Path.GetDirectoryName(typeof(Unit).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "Gemini.sln"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }

    /// <summary>
    /// Runs a form on its own UI thread, as the program would, answering its modal dialogs: a
    /// message box is recorded and its first button pressed, other dialogs go to OnDialog.
    /// </summary>
    public sealed class Ui<T> : IDisposable where T : Form
    {
        public T Form;
        public readonly List<string> Messages = new List<string>();
        public Func<Form, bool> OnDialog = f => false;
        private readonly Thread thread;
        private Exception error;

        public Ui(Func<T> create)
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 50;
                timer.Tick += delegate { AnswerDialogs(); };
                timer.Start();
                try
                {
                    Form = create();
                    Form.Handle.ToString();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                ready.Set();
                if (Form != null) Application.Run(Form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            if (error != null) throw error;
            Do(() => { });
        }

        private void AnswerDialogs()
        {
            foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    lock (Messages) Messages.Add((string)f.GetType().GetField("msgbox_text", Private).GetValue(f));
                    ((Button[])f.GetType().GetField("buttons", Private).GetValue(f))[0].PerformClick();
                }
                else if (f != Form && f.Visible && f.Modal)
                {
                    OnDialog(f);
                }
            }
        }

        public const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public object Get(string field) { return Do(() => Form.GetType().GetField(field, Private).GetValue(Form)); }

        public void Set(string field, object value) { Do(() => { Form.GetType().GetField(field, Private).SetValue(Form, value); }); }

        public C Control<C>(string field) { return (C)Get(field); }

        public object Call(string method, params object[] args)
        {
            return Do(() => Form.GetType().GetMethod(method, Private).Invoke(Form, args));
        }

        public R Do<R>(Func<R> f) { return (R)Form.Invoke(f); }

        public void Do(Action a) { Form.Invoke(a); }

        public void Click(string button) { Do(() => Control<Button>(button).PerformClick()); }

        /// <summary>
        /// Waits, for at most the given seconds, until the condition (checked on the UI thread)
        /// holds.
        /// </summary>
        public bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (Do(condition)) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        public List<string> TakeMessages()
        {
            lock (Messages)
            {
                List<string> taken = new List<string>(Messages);
                Messages.Clear();
                return taken;
            }
        }

        public void Dispose()
        {
            try
            {
                Do(() => Form.Close());
            }
            catch (Exception)
            {
            }
            thread.Join(10000);
        }
    }

    public static class Extensions
    {
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }
    }
}
