/*
 * Checks what the cutting manager reads from a unit plugged as model CE8000-40 with feeder version
 * 12, that is, its model flags, serial, location and plotter status, and also checks the language
 * menu, the unit's saved name and the feeder advancement. All tests share one ManagerFixture, so a
 * test that changes a field, file or language restores it before it ends.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Gemini.Tests
{
    public sealed class ManagerFixture : IDisposable
    {
        /// <summary>
        /// The stub unit takes model and feeder version as options, and Manager plugs it on hub 21,
        /// hence the location Port_#0001.Hub_#0021.
        /// </summary>
        public readonly Manager M = new Manager("MGRA", "--model CE8000-40 --feeder-version 12");

        public void Dispose() { M.Dispose(); }
    }

    /// <summary>
    /// Start, connection, languages and the unit's name.
    /// </summary>
    public class ManagerTests : IClassFixture<ManagerFixture>
    {
        private readonly Manager m;

        public ManagerTests(ManagerFixture fixture) { m = fixture.M; }

        [Fact]
        public void StartReadsTheModelAndTheFeederVersion()
        {
            Assert.True((bool)m.Ui.Get("PlotterCE8000_40"));
            Assert.False((bool)m.Ui.Get("PlotterCE7000_40"));
            Assert.Equal(12, m.Ui.Get("val_versione_feeder"));
            Assert.Equal(0, m.Ui.Do(() => m.Settings.tcFeederAdvancement.SelectedIndex));
            Assert.Equal("MGRA", m.Ui.Get("PlotterSN"));
            Assert.Equal("Port_#0001.Hub_#0021", m.Ui.Get("GeminiHubPort"));
            Assert.Equal("Start", m.Ui.Do(() => m.Ui.Control<Button>("btnStart").Text));
            Assert.Equal("0.20", m.Ui.Get("approssimazione_curva"));
        }

        [Fact]
        public void LanguageMenuRelabelsEverythingAndSavesTheChoice()
        {
            string path = Path.Combine(Manager.Data, "Languages.xml");
            string english = File.ReadAllText(path);
            try
            {
                ToolStripMenuItem language = m.Ui.Control<ToolStripMenuItem>("languageToolStripMenuItem");
                // The second language entry relabels the main, settings and working-guide forms in
                // Italian and marks itself checked.
                m.Ui.Do(() => language.DropDownItems[1].PerformClick());
                Assert.Equal("Avvia", m.Ui.Do(() => m.Ui.Control<Button>("btnStart").Text));
                Assert.Equal("Salva", m.Ui.Do(() => m.Settings.btnSettingsSave.Text));
                Assert.Equal("Linea tratteggiata", m.Ui.Do(() => m.Ui.Control<ComboBox>("cmbSpecialLineType").Items[2]));
                Assert.Equal("Pausa", m.Ui.Get("Pause_String"));
                Assert.Equal("Vista di lavoro", m.Ui.Do(() => ((Form)m.Ui.Get("objWorkingGuideForm")).Text));
                Assert.True(m.Ui.Do(() => ((ToolStripMenuItem)language.DropDownItems[1]).Checked && !((ToolStripMenuItem)language.DropDownItems[0]).Checked));
                Assert.Contains("selected=\"1\"", File.ReadAllText(path));
            }
            finally
            {
                // Writing the file back and calling ImpostaLingua again returns the labels to
                // English for later tests.
                File.WriteAllText(path, english);
                m.Ui.Call("ImpostaLingua");
            }
        }

        [Fact]
        public void NameSavedForTheSerialReachesTheTitle()
        {
            File.WriteAllText(Path.Combine(Manager.Data, "GeminiNames.txt"), "OTHER,No\r\nMGRA,Left cutter\r\n");
            // Waits up to five seconds, so the manager is expected to read the names file while
            // running and show name and serial in its title.
            Assert.True(m.Ui.WaitFor(() => m.Ui.Form.Text.Contains("Left cutter") && m.Ui.Form.Text.Contains("MGRA"), 5));
            File.Delete(Path.Combine(Manager.Data, "GeminiNames.txt"));
        }

        [Fact]
        public void PlotterStatusIsTheDigitAndMinusOneWithoutAnswer()
        {
            Assert.Equal(0, m.Ui.Call("OttieniPlotterStatus"));
            object plotter = m.Ui.Get("plotterStream");
            // /dev/null takes writes but gives nothing to read, so the status query gets no
            // answer: -1 with risposta_non_ricevuta set.
            m.Ui.Set("plotterStream", new FileStream("/dev/null", FileMode.Open, FileAccess.ReadWrite));
            Assert.Equal(-1, m.Ui.Call("OttieniPlotterStatus"));
            Assert.True((bool)m.Ui.Get("risposta_non_ricevuta"));
            m.Ui.Set("plotterStream", plotter);
        }

        [Fact]
        public void FeederAdvancementFollowsTheFeederVersion()
        {
            // With feeder version 12 this setting yields 77, with version 13 the plain value 25;
            // the version is then set back to 12.
            m.Ui.Do(() => { m.Settings.cmbFeederAdvancement.SelectedIndex = 3; m.Settings.nudFeederAdvancement.Value = 25; });
            Assert.Equal(77, m.Ui.Call("GetFeederAdvancement"));
            m.Ui.Set("val_versione_feeder", 13);
            Assert.Equal(25, m.Ui.Call("GetFeederAdvancement"));
            m.Ui.Set("val_versione_feeder", 12);
        }
    }
}
