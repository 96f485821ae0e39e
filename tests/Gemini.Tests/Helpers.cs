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
    /// The one UI thread of the tests, as a program has one: Mono's WinForms hands every
    /// BackgroundWorker completion to the first UI thread. Its timer answers the modal dialogs: a
    /// message box is recorded and its first button pressed, other dialogs go to OnDialog.
    /// </summary>
    public static class UiThread
    {
        public static readonly List<string> Messages = new List<string>();
        public static Func<Form, bool> OnDialog = f => false;
        public static readonly Control Invoker = Start();

        private static Control Start()
        {
            Control invoker = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                invoker = new Control();
                invoker.CreateControl();
                invoker.Handle.ToString();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    try
                    {
                        AnswerDialogs();
                    }
                    catch (Exception ex)
                    {
                        lock (Messages) Messages.Add(ex.ToString());
                    }
                };
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            return invoker;
        }

        private static void AnswerDialogs()
        {
            foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    lock (Messages) Messages.Add((string)f.GetType().GetField("msgbox_text", Ui<Form>.Private).GetValue(f));
                    ((Button[])f.GetType().GetField("buttons", Ui<Form>.Private).GetValue(f))[0].PerformClick();
                }
                else if (f.Visible && f.Modal)
                {
                    OnDialog(f);
                }
            }
        }
    }

    /// <summary>
    /// A form of the programs, made and shown on the UI thread, and reached through it.
    /// </summary>
    public sealed class Ui<T> : IDisposable where T : Form
    {
        public readonly T Form;

        public Ui(Func<T> create)
        {
            UiThread.OnDialog = f => false;
            TakeMessages();
            Form = (T)UiThread.Invoker.Invoke(new Func<T>(() =>
            {
                T form = create();
                form.Show();
                return form;
            }));
        }

        public Func<Form, bool> OnDialog { set { UiThread.OnDialog = value; } }

        public const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public object Get(string field) { return Do(() => Form.GetType().GetField(field, Private).GetValue(Form)); }

        public void Set(string field, object value) { Do(() => { Form.GetType().GetField(field, Private).SetValue(Form, value); }); }

        public C Control<C>(string field) { return (C)Get(field); }

        public object Call(string method, params object[] args)
        {
            return Do(() => Form.GetType().GetMethod(method, Private).Invoke(Form, args));
        }

        public R Do<R>(Func<R> f) { return (R)UiThread.Invoker.Invoke(f); }

        public void Do(Action a) { UiThread.Invoker.Invoke(a); }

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
            lock (UiThread.Messages)
            {
                List<string> taken = new List<string>(UiThread.Messages);
                UiThread.Messages.Clear();
                return taken;
            }
        }

        public void Dispose()
        {
            Do(() => Form.Close());
        }
    }

    /// <summary>
    /// The processes that the programs under test started from this test host, found by their
    /// parent ids and ended by their ids.
    /// </summary>
    public static class Started
    {
        public static readonly int Self = Process.GetCurrentProcess().Id;

        public static int Parent(int pid)
        {
            try
            {
                string stat = File.ReadAllText("/proc/" + pid + "/stat");
                return Int32.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Stops the process, so that it starts no more, ends what it started, then ends it.
        /// </summary>
        public static void End(Process p)
        {
            Process.Start("kill", "-STOP " + p.Id).WaitForExit();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (Int32.TryParse(Path.GetFileName(dir), out pid) && Parent(pid) == p.Id) End(Process.GetProcessById(pid));
            }
            Process.Start("kill", "-KILL " + p.Id).WaitForExit();
        }

        /// <summary>
        /// A manager under test starts the device selector when none runs.
        /// </summary>
        public static void EndSelectors()
        {
            foreach (Process p in ClassProcessi.GetProcessesByName("GeminiDeviceSelector"))
            {
                if (Parent(p.Id) == Self) End(p);
            }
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

namespace Gemini.Tests
{
    /// <summary>
    /// A cutting manager started, as with no unit on its command line, against one plugged unit,
    /// from a clean state of its data files.
    /// </summary>
    public sealed class Manager : IDisposable
    {
        public static readonly string Home = System.IO.Path.GetDirectoryName(typeof(Manager).Assembly.Location);
        public static readonly string Data = System.IO.Path.Combine(Home, "Data");
        public readonly Unit Unit;
        public readonly Ui<MainForm> Ui;

        public Manager(string serial, string options = "", bool clean = true)
        {
            if (clean)
            {
                foreach (string f in new[] { "Config.xml", "SavedSettings.xml", "LastJob.txt", "GeminiNames.txt" }) System.IO.File.Delete(System.IO.Path.Combine(Data, f));
            }
            Unit = new Unit(serial, 21, options);
            Ui = new Ui<MainForm>(() => new MainForm());
        }

        public SettingsForm Settings { get { return (SettingsForm)Ui.Get("objSettingsForm"); } }

        /// <summary>
        /// A PDF page with a black square (100..200 pt), a black line at y 500 and a magenta line
        /// at y 300, through Ghostscript.
        /// </summary>
        public static string MakePdf(string name)
        {
            string pdf = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name);
            System.IO.File.WriteAllText(pdf + ".ps", "%!PS\n<< /PageSize [595 842] >> setpagedevice 2 setlinewidth\n"
                + "0 0 0 setrgbcolor 100 100 moveto 200 100 lineto 200 200 lineto 100 200 lineto closepath stroke\n"
                + "100 500 moveto 200 500 lineto stroke\n"
                + "1 0 1 setrgbcolor 100 300 moveto 300 300 lineto stroke showpage\n");
            System.Diagnostics.Process.Start("gs", "-q -sDEVICE=pdfwrite -o \"" + pdf + "\" \"" + pdf + ".ps\"").WaitForExit();
            return pdf;
        }

        public void Open(string pdf)
        {
            Ui.Call("CaricaLavoro", pdf);
        }

        /// <summary>
        /// Waits for a started job (processing and cutting) to end.
        /// </summary>
        public void WaitJob()
        {
            System.Threading.Thread.Sleep(300);
            Assert.True(Ui.WaitFor(() => !((System.ComponentModel.BackgroundWorker)Ui.Get("bwProcessingCutJob")).IsBusy && !((System.ComponentModel.BackgroundWorker)Ui.Get("bwCutJob")).IsBusy, 60));
        }

        public void Dispose()
        {
            Ui.Dispose();
            Started.EndSelectors();
            Unit.Dispose();
        }
    }
}
