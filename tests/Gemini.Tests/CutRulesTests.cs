/*
 * Checks the plotter command strings that the manager's cut preparation builds from one shared
 * open PDF under different job settings. Each test calls Build, which resets the common settings,
 * applies its own changes on the UI thread, runs PreparaDatiTaglio, and reads back the cut data
 * and the special-line data. The last test calls the double-pass filter on a hand-written HPGL
 * string.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Gemini.Tests
{
    /// <summary>
    /// Created once for the whole test class through IClassFixture, so every test works on the same
    /// Manager and the same opened PDF. It is disposed after the last test.
    /// </summary>
    public sealed class RulesFixture : IDisposable
    {
        public readonly Manager M = new Manager("RULE");

        public RulesFixture() { M.Open(Manager.MakePdf("gemini-rules.pdf")); }

        public void Dispose() { M.Dispose(); }
    }

    /// <summary>
    /// The plotter data that a job's settings give (the square at 1411..2822, the black line at
    /// y 7055, the magenta line at y 4233, in 1/40 mm).
    /// </summary>
    public class CutRulesTests : IClassFixture<RulesFixture>
    {
        private readonly Manager m;

        public CutRulesTests(RulesFixture fixture) { m = fixture.M; }

        /// <summary>
        /// Builds the data with the given settings on top of plain ones; gives the cut and the
        /// special commands.
        /// </summary>
        private string[] Build(Action<Ui<MainForm>, SettingsForm> settings)
        {
            m.Ui.Do(() =>
            {
                // Each value a test may change is reset here first, because the Manager is shared
                // and one test's settings would otherwise carry into the next.
                foreach (string f in new[] { "OffsetX", "OffsetY", "numero_passate_aggiuntive", "modalità_special_color", "check_passes_magenta" }) m.Ui.Set(f, 0);
                m.Ui.Set("numero_parallele", 1);
                m.Ui.Set("check_CutForce", 6);
                m.Ui.Set("check_CutSpeed", 600);
                m.Ui.Control<CheckBox>("cbTagEnableDash").Checked = false;
                m.Ui.Control<CheckBox>("cbLoadToRight").Checked = false;
                m.Settings.cbReverseCutOrder.Checked = false;
                m.Settings.cbEnableOvercut.Checked = false;
                settings(m.Ui, m.Settings);
            });
            // Preparation runs after the settings block has finished, so it sees every change made
            // inside it.
            m.Ui.Call("PreparaDatiTaglio");
            return new[] { (string)m.Ui.Get("ComandoFigureOrdinate"), (string)m.Ui.Get("ComandoCordonaturaFigure") };
        }

        [Fact]
        public void PlainJobCutsEachPathAndKeepsMagentaApart()
        {
            string[] data = Build((ui, s) => { });
            Assert.Equal("IN;TU0;FS6;VS600;PU1411,1411;PD2822,1411;PD2822,2822;PD1411,2822;PD1411,1411;PU1411,7055;PD2822,7055;PU;", data[0]);
            Assert.Equal("FS0;VS0;PU1411,4233;PD4233,4233;PU;", data[1]);
        }

        [Fact]
        public void TagDashesAlternateAlongThePath()
        {
            string[] data = Build((ui, s) =>
            {
                ui.Control<CheckBox>("cbTagEnableDash").Checked = true;
                ui.Set("TagCutLength_int", 400);
                ui.Set("TagSpaceLength_int", 400);
            });
            // Trace with dash 400 and space 400 from 1411: cut to 1811, space to 2211, cut to
            // 2611. A space then runs to the corner at 2822, which takes 211 of it. The remaining
            // 189 continues down the next side, to 1600, before the next 400-long cut to 2000.
            Assert.StartsWith("IN;TU0;FS6;VS600;PU1411,1411;PD1811,1411;PU2211,1411;PD2611,1411;PU2822,1411;PU2822,1600;PD2822,2000;", data[0]);
        }

        [Fact]
        public void ParallelLinesAreSpacedAroundTheMagentaLine()
        {
            string[] data = Build((ui, s) =>
            {
                ui.Set("numero_parallele", 2);
                ui.Set("check_SpecialSpacing_int", 80);
            });
            // Two parallels with spacing 80 sit 40 each side of the magenta line at 4233, giving
            // 4193 and 4273.
            Assert.Equal("FS0;VS0;PU1411,4193;PD4233,4193;PU1411,4273;PD4233,4273;PU;", data[1]);
        }

        [Fact]
        public void PassesRepeatTheCutAndTheSpecialLine()
        {
            string[] data = Build((ui, s) =>
            {
                ui.Set("numero_passate_aggiuntive", 1);
                ui.Set("modalità_special_color", 1);
                ui.Set("check_passes_magenta", 2);
            });
            // One additional pass makes the square's start appear twice in the cut data. With the
            // special colour mode and 2 magenta passes, the line is drawn three times.
            Assert.Equal(2, Regex.Matches(data[0], "PU1411,1411;").Count);
            Assert.Equal("FS0;VS0;" + string.Concat(new[] { "PU1411,4233;PD4233,4233;", "PU1411,4233;PD4233,4233;", "PU1411,4233;PD4233,4233;" }) + "PU;", data[1]);
        }

        [Fact]
        public void LoadingFromTheRightTurnsTheDrawingOnTheSheet()
        {
            string[] data = Build((ui, s) =>
            {
                ui.Control<CheckBox>("cbLoadToRight").Checked = true;
                ui.Set("check_larghezza_foglio", 8400);
                ui.Set("check_lunghezza_foglio", 11880);
            });
            // On a sheet of 8400 by 11880, both coordinates are taken from the far edges. The
            // start 1411,1411 becomes 8400-1411 = 6989 and 11880-1411 = 10469, and 2822 becomes
            // 5578.
            Assert.StartsWith("IN;TU0;FS6;VS600;PU6989,10469;PD5578,10469;", data[0]);
        }

        [Fact]
        public void StartFromTheEndReversesThePathOrder()
        {
            string[] data = Build((ui, s) => s.cbReverseCutOrder.Checked = true);
            // With the order reversed, the open line at y 7055 is cut before the square.
            Assert.StartsWith("IN;TU0;FS6;VS600;PU1411,7055;PD2822,7055;PU1411,1411;", data[0]);
        }

        [Fact]
        public void OvercutExtendsOnlyClosedPaths()
        {
            string[] data = Build((ui, s) =>
            {
                s.cbEnableOvercut.Checked = true;
                s.overcut_start_length = 1;
                s.overcut_end_length = 2;
            });
            // A start length of 1 adds 40 units before the square's first corner (1451). An end
            // length of 2 adds 80 past its closing point (1491). The open line stays unchanged.
            Assert.Equal("IN;TU0;FS6;VS600;PU1411,1451;PD1411,1411;PD2822,1411;PD2822,2822;PD1411,2822;PD1411,1411;PD1491,1411;PU1411,7055;PD2822,7055;PU;", data[0]);
        }

        [Fact]
        public void DoublePassOfAThreePointBlockIsRemoved()
        {
            string hpgl = "IN;SC;PU;SP1;\r\nPU1411,1411;PD2822,2822;PD1411,1411;\r\nSP6;\r\nPU1411,4233;PD4233,4233;PD1411,4233;\r\nSP1;\r\nPU10,10;PD20,20;PD30,30;\r\nSP;";
            // A block whose third point returns to its first loses that point, leaving an empty
            // ';'. The block running 10,10 to 30,30 does not return, so it is kept with its line
            // breaks.
            Assert.Equal("IN;SC;PU;SP1;PU1411,1411;PD2822,2822;;SP6;PU1411,4233;PD4233,4233;;SP1;\r\nPU10,10;PD20,20;PD30,30;\r\nSP;", m.Ui.Call("ControlloDoppiePassate", hpgl));
        }
    }
}
