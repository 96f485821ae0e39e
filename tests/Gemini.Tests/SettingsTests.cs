/*
 * Drives the settings dialog on the manager's UI thread as a user would: each test opens it
 * through the menu handler, edits fields, presses buttons, then checks the reported messages, the
 * stored fields and Config.xml. Show and Close share a flag, so Close returns only after the modal
 * menu handler has finished. Delta X text is stored as DeltaX_int at 40 per unit, as the asserted
 * pairs 1/40, 2/80, 2.5/100 and 3/120 show.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Gemini.Tests
{
    /// <summary>
    /// The settings dialog as the manager shows it (Advanced > Settings).
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Set by the test thread and cleared on the UI thread once the menu handler returns;
        /// volatile so the polling in Close sees that write.
        /// </summary>
        private static volatile bool open;

        /// <summary>
        /// Opens the dialog as the menu does; Close waits until the menu's handler has returned.
        /// </summary>
        private static void Show(Manager m)
        {
            open = true;
            // BeginInvoke, not a blocking call, because the handler shows the dialog modally and
            // does not return until a button closes it; meanwhile the test thread polls for the
            // dialog.
            UiThread.Invoker.BeginInvoke(new Action(() =>
            {
                m.Ui.Call("settingsToolStripMenuItem_Click", null, EventArgs.Empty);
                open = false;
            }));
            Assert.True(m.Ui.WaitFor(() => m.Settings.Visible, 5));
        }

        private static void Press(Manager m, Func<SettingsForm, Button> button)
        {
            // Runs the click on the UI thread and does not wait for the dialog to close, so it
            // suits a Save that is rejected and leaves the dialog open.
            m.Ui.Do(() => button(m.Settings).PerformClick());
        }

        private static void Close(Manager m, Func<SettingsForm, Button> button)
        {
            Press(m, button);
            // The dialog turning invisible would not prove the handler has returned, so wait for
            // the flag instead.
            Assert.True(m.Ui.WaitFor(() => !open, 5));
        }

        private static void Save(Manager m, string deltaX)
        {
            Show(m);
            m.Ui.Do(() => m.Settings.tbDeltaX.Text = deltaX);
            Close(m, s => s.btnSettingsSave);
        }

        [Fact]
        public void WrongValueKeepsTheDialogOpenAndCancelKeepsTheOldValues()
        {
            using (Manager m = new Manager("SETA"))
            {
                Show(m);
                m.Ui.Do(() => m.Settings.tbDeltaX.Text = "abc");
                Press(m, s => s.btnSettingsSave);
                // Delta X is now valid, so this second save is rejected only for the overcut start
                // of 12, outside 0 to 10.
                m.Ui.Do(() => { m.Settings.tbDeltaX.Text = "1"; m.Settings.tbOvercutStart.Text = "12"; });
                Press(m, s => s.btnSettingsSave);
                Assert.True(m.Ui.Do(() => m.Settings.Visible));
                m.Ui.Do(() => m.Settings.cbVerticalStartPoint.Checked = true);
                // Cancel must discard the checkbox change made in the open dialog as well as the
                // rejected text.
                Close(m, s => s.btnSettingsCanc);
                Assert.Equal(new[] { "Delta X must be a number", "The overcut start must be from 0 to 10 mm" }, m.Ui.TakeMessages());
                Assert.Equal(0, m.Settings.DeltaX_int);
                Assert.Equal(0.0, m.Settings.overcut_start_length);
                Assert.False(m.Settings.cbVerticalStartPoint.Checked);
            }
        }

        [Fact]
        public void SavedSettingsAreReadBackAtStartAndMoveTheCut()
        {
            using (Manager m = new Manager("SETB"))
            {
                Save(m, "2.5");
                Assert.Contains("<DeltaX_int>100</DeltaX_int>", File.ReadAllText(Path.Combine(Manager.Data, "Config.xml")));
            }
            // A second manager with the same name reads at start the file the first one wrote.
            using (Manager m = new Manager("SETB", "", false))
            {
                Assert.Equal(100, m.Settings.DeltaX_int);
                m.Open(Manager.MakePdf("gemini-settings.pdf"));
                m.Ui.Do(() => m.Ui.Control<ComboBox>("cmbSpecialLineType").SelectedIndex = 1);
                m.Ui.Do(() => m.Ui.Control<TextBox>("tbSpecialForce").Text = "10");
                m.Ui.Do(() => m.Ui.Control<TextBox>("tbSpecialSpeed").Text = "100");
                m.Ui.Do(() => m.Ui.Control<TextBox>("tbSpecialNumberOfPasses").Text = "1");
                m.Ui.Click("btnCutTest");
                m.WaitJob();
                // The test expects these coordinates with the Delta X of 100 loaded above.
                Assert.Contains("PU1511,1411;PD2922,1411;", m.Unit.Log());
            }
        }

        [Fact]
        public void ResetBringsBackTheSavedDefaultSet()
        {
            using (Manager m = new Manager("SETC"))
            {
                Save(m, "1");
                // Answers the confirmation that saving a new default set opens by pressing its OK
                // button; returning false leaves any other dialog unhandled.
                m.Ui.OnDialog = f =>
                {
                    if (!(f is SaveNewDefaultSetForm)) return false;
                    ((SaveNewDefaultSetForm)f).btnSaveNewDefaultSetOK.PerformClick();
                    return true;
                };
                Show(m);
                m.Ui.Do(() => m.Settings.tbDeltaX.Text = "abc");
                // Rejected as not a number; the message is only taken at the end, together with
                // the reset's message.
                Press(m, s => s.btnSaveNewDefaultSet);
                m.Ui.Do(() => { m.Settings.tbDeltaX.Text = "2"; m.Settings.cbReverseCutOrder.Checked = true; });
                Press(m, s => s.btnSaveNewDefaultSet);
                // Cancel keeps the current set at the 40 saved before, while the default set now
                // holds 80 and the reverse order checked.
                Close(m, s => s.btnSettingsCanc);
                // The values shown became the default set; the current set is the one last saved.
                System.Xml.XmlDocument config = new System.Xml.XmlDocument();
                config.Load(Path.Combine(Manager.Data, "Config.xml"));
                Assert.Equal(new[] { "80", "True", "40", "False" }, new[] { "Default/DeltaX_int", "Default/cbReverseCutOrder", "Current/DeltaX_int", "Current/cbReverseCutOrder" }.Select(n => config.SelectSingleNode("/Config/" + n).InnerText));
                Save(m, "3");
                Assert.Equal(120, m.Settings.DeltaX_int);

                Show(m);
                // Reset fills the fields from the default set, shown as 2 for its stored 80; the
                // Save below then makes 80 current.
                Press(m, s => s.btnResetSettings);
                Assert.Equal("2", m.Ui.Do(() => m.Settings.tbDeltaX.Text));
                Close(m, s => s.btnSettingsSave);
                Assert.Equal(80, m.Settings.DeltaX_int);
                Assert.Equal(new[] { "Delta X must be a number", "Default settings restored" }, m.Ui.TakeMessages());
            }
        }

        [Fact]
        public void BlackmarkCheckGivesTheMeasuredDifferenceInMillimetres()
        {
            using (Manager m = new Manager("SETD", "--mark-scale 1.01"))
            {
                // Called directly with no sheet loaded, the check only reports a message.
                m.Ui.Call("btnCheckBlackmarkConst_Click", null, null);
                Assert.Equal(new[] { "Load a sheet first" }, m.Ui.TakeMessages());
                m.Ui.Click("btnLoadSheet");
                Assert.True(m.Ui.WaitFor(() => m.Ui.Control<Label>("lblStatus").Text == "Sheet loaded"));
                m.Ui.Call("btnCheckBlackmarkConst_Click", null, null);
                // The fields are filled from the loaded sheet as measured under the scale option
                // given at start.
                Assert.Equal(new[] { "2.425", "1.8" }, m.Ui.Do(() => new[] { m.Settings.tbBlackmarkConst.Text, m.Settings.tbBlackmarkConstY.Text }));
            }
        }
    }
}
