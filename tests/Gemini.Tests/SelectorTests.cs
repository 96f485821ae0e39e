/*
 * Tests the device selector form against two stub units, SELA with a saved name and SELB without,
 * through one shared SelectorFixture. The selector's polls keep scanning units and rereading the
 * names and language files, so several checks wait on a condition. One dictionary maps each unit
 * button to a serial-and-location string, another each rename button to its unit button, and tests
 * find buttons by the serial in their text.
 */
extern alias selector;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using selector::GeminiDeviceSelector;
using Xunit;

namespace Gemini.Tests
{
    /// <summary>
    /// The device selector with two units plugged (with fewer it ends itself when no manager
    /// runs).
    /// </summary>
    public sealed class SelectorFixture : IDisposable
    {
        public readonly string Data = Path.Combine(Path.GetDirectoryName(typeof(SelectorFixture).Assembly.Location), "Data");
        public readonly Unit A;
        public readonly Unit B;
        public readonly Ui<DeviceSelectorForm> Ui;

        public SelectorFixture()
        {
            // Written before the selector starts, so SELA's button shows Alpha from the first
            // scan.
            File.WriteAllText(Path.Combine(Data, "GeminiNames.txt"), "SELA,Alpha\r\n");
            A = new Unit("SELA", 11);
            B = new Unit("SELB", 12);
            Ui = new Ui<DeviceSelectorForm>(() => new DeviceSelectorForm());
            Assert.True(Ui.WaitFor(() => Buttons().Count == 2));
        }

        public Dictionary<Button, string> Buttons() { return (Dictionary<Button, string>)Ui.Get("DevicesButtons_List"); }

        /// <summary>
        /// Callers that wrap this in another Do are already on the UI thread, where Invoke runs it
        /// directly.
        /// </summary>
        public Button ButtonOf(string serial) { return Ui.Do(() => Buttons().Keys.First(b => b.Text.Contains(serial))); }

        public void Dispose()
        {
            // The selector's two polls restart themselves: unhooked, they end with the form.
            foreach (string worker in new[] { "bwSearchDevices", "bwCheckOpenedCM" })
            {
                // A delegate rebuilt from the form and the method named after the worker equals
                // the hooked one, so RemoveEventHandler finds it.
                typeof(System.ComponentModel.BackgroundWorker).GetEvent("RunWorkerCompleted").RemoveEventHandler(Ui.Get(worker),
                    Delegate.CreateDelegate(typeof(System.ComponentModel.RunWorkerCompletedEventHandler), Ui.Form, worker + "_RunWorkerCompleted"));
            }
            Ui.Dispose();
            A.Dispose();
            B.Dispose();
            File.Delete(Path.Combine(Data, "GeminiNames.txt"));
        }
    }

    public class SelectorTests : IClassFixture<SelectorFixture>
    {
        private readonly SelectorFixture fx;

        public SelectorTests(SelectorFixture fixture) { fx = fixture; }

        [Fact]
        public void ScanListsEachUnitWithItsSavedNameAndLocation()
        {
            Dictionary<Button, string> buttons = fx.Buttons();
            // A named unit's button shows the name, a line break and the serial between dashes.
            Assert.Equal("Alpha\r\nPLOTTER SN: --SELA--", fx.Ui.Do(() => fx.ButtonOf("SELA").Text));
            Assert.Equal("SELB Port_#0001.Hub_#0012", fx.Ui.Do(() => buttons[fx.ButtonOf("SELB")]));
            Assert.Equal("Gemini - Device Selector", fx.Ui.Do(() => fx.Ui.Form.Text));
            Assert.Equal(FormWindowState.Normal, fx.Ui.Do(() => fx.Ui.Form.WindowState));
        }

        [Fact]
        public void RenameWritesTheNamesFileAndTheButton()
        {
            // Set before the click, which blocks in the modal RenameForm until this fills its
            // first text box and presses its first button.
            fx.Ui.OnDialog = f =>
            {
                if (!(f is RenameForm)) return false;
                f.Controls.OfType<TextBox>().First().Text = "Bravo";
                f.Controls.OfType<Button>().First().PerformClick();
                return true;
            };
            Button rename = fx.Ui.Do(() => ((Dictionary<Button, Button>)fx.Ui.Get("RenameButtons_List")).First(p => p.Value.Text.Contains("SELB")).Key);
            fx.Ui.Do(() => rename.PerformClick());
            Assert.Equal("Bravo\r\nPLOTTER SN: --SELB--", fx.Ui.Do(() => fx.ButtonOf("SELB").Text));
            Assert.Contains("SELB,Bravo", File.ReadAllLines(Path.Combine(fx.Data, "GeminiNames.txt")));
            // Both lines must remain, so renaming one unit keeps the other's name.
            Assert.Contains("SELA,Alpha", File.ReadAllLines(Path.Combine(fx.Data, "GeminiNames.txt")));
        }

        [Fact]
        public void UnitButtonStartsTheManagerWithSerialAndLocation()
        {
            fx.Ui.Do(() => fx.ButtonOf("SELA").PerformClick());
            Process manager = null;
            // Polls about five seconds for a manager whose parent is this test host, then reads
            // its NUL-separated command line and ends it before any assert can fail.
            for (int i = 0; i < 100 && manager == null; i++)
            {
                manager = ClassProcessi.GetProcessesByName("Gemini Cutting Manager").FirstOrDefault(p => Started.Parent(p.Id) == Started.Self);
                System.Threading.Thread.Sleep(50);
            }
            Assert.NotNull(manager);
            string[] cmdline = File.ReadAllText("/proc/" + manager.Id + "/cmdline").Split('\0');
            Started.End(manager);
            // The two arguments after the manager's executable are serial and location.
            Assert.Equal(new[] { "SELA", "Port_#0001.Hub_#0011" }, cmdline.SkipWhile(a => !a.EndsWith("Gemini Cutting Manager.exe")).Skip(1).Take(2));
        }

        [Fact]
        public void SelectedLanguageReachesTheRenameButtonsOnTheNextPass()
        {
            string path = Path.Combine(fx.Data, "Languages.xml");
            string english = File.ReadAllText(path);
            try
            {
                // The next pass of the selector must apply the second language to the rename
                // buttons and the error text.
                File.WriteAllText(path, english.Replace("selected=\"0\"", "selected=\"1\""));
                Assert.True(fx.Ui.WaitFor(() => ((Dictionary<Button, Button>)fx.Ui.Get("RenameButtons_List")).Keys.All(b => b.Text == "Rinomina"), 5));
                Assert.Equal("ERRORE", fx.Ui.Get("ErrorString"));
            }
            finally
            {
                File.WriteAllText(path, english);
            }
            // Once the file is restored, a later pass must bring the English labels back.
            Assert.True(fx.Ui.WaitFor(() => ((Dictionary<Button, Button>)fx.Ui.Get("RenameButtons_List")).Keys.All(b => b.Text == "Rename"), 5));
        }

        [Fact]
        public void NamesFileStopsAtALineWithoutAComma()
        {
            string path = Path.Combine(fx.Data, "GeminiNames.txt");
            string saved = File.ReadAllText(path);
            // Reading stops at the line without a comma, so S2 is dropped; the file is restored
            // before the assert.
            File.WriteAllText(path, "S1,One\r\nBROKEN\r\nS2,Two\r\n");
            Dictionary<string, string> names = (Dictionary<string, string>)fx.Ui.Call("GetDevicesNames");
            File.WriteAllText(path, saved);
            Assert.Equal(new[] { "S1" }, names.Keys);
        }

        [Fact]
        public void KnownSerialAtANewLocationUpdatesItsButton()
        {
            // A listed serial at a new location updates its button's value instead of adding one,
            // and the next scan puts back the stub's real location.
            fx.Ui.Call("AddDeviceButton", "SELA", "Port_#0004.Hub_#0099");
            Assert.Equal(2, fx.Buttons().Count);
            Assert.Equal("SELA Port_#0004.Hub_#0099", fx.Ui.Do(() => fx.Buttons()[fx.ButtonOf("SELA")]));
            Assert.True(fx.Ui.WaitFor(() => fx.Buttons()[fx.ButtonOf("SELA")] == "SELA Port_#0001.Hub_#0011", 5));
        }
    }
}
