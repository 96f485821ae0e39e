/*
 * Runs whole jobs through the manager against a simulated unit and checks the plotter log, the
 * status labels, the counters and the report file. Each test makes its own Manager with a name and
 * optional unit options, such as a sheet count or marks that are never found, and disposes it at
 * the end. A job is started by clicking a button and followed by WaitJob before anything is read.
 * The last test checks that invalid inputs stop the job before anything reaches the plotter.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Gemini.Tests
{
    /// <summary>
    /// Cut jobs on a stand-in unit: the plotter log is what the job produced.
    /// </summary>
    public class CutTests
    {
        /// <summary>
        /// Static, so the PDF is made once and shared by every test here.
        /// </summary>
        private static readonly string Pdf = Manager.MakePdf("gemini-cut.pdf");

        /// <summary>
        /// The part is escaped, so characters such as '.' count literally. Matches do not overlap.
        /// </summary>
        private static int Count(string text, string part) { return Regex.Matches(text, Regex.Escape(part)).Count; }

        [Fact]
        public void CountedSeriesStopsOutOfSheetsAfterTheLastSheet()
        {
            using (Manager m = new Manager("CUTS", "--sheets 2"))
            {
                m.Open(Pdf);
                m.Ui.Do(() =>
                {
                    // Offset X 5 becomes 200 units (DeltaX_int below), which moves the square from
                    // 1411 to 1611. The dashes of 10 and 5 become 400 and 200: 1611 to 2011, then
                    // 2211 to 2611.
                    m.Ui.Control<TextBox>("tbOffsetX").Text = "5";
                    m.Ui.Control<CheckBox>("cbDeterminedCutsONOFF").Checked = true;
                    m.Ui.Control<TextBox>("tbDeterminedCutsToDo").Text = "3";
                    m.Ui.Control<ComboBox>("cmbSpecialLineType").SelectedIndex = 2;
                    m.Ui.Control<TextBox>("tbSpecialCutLength").Text = "10";
                    m.Ui.Control<TextBox>("tbSpecialSpaceLength").Text = "5";
                    m.Ui.Control<TextBox>("tbSpecialForce").Text = "20";
                    m.Ui.Control<TextBox>("tbSpecialSpeed").Text = "300";
                    m.Ui.Control<TextBox>("tbSpecialNumberOfPasses").Text = "1";
                });
                m.Ui.Click("btnStart");
                // The unit has two sheets and three cuts were asked for. Each sheet gets one page
                // feed and one mark search, then the job stops out of sheets with the counter at
                // 2.
                m.WaitJob();
                string log = m.Unit.Log();
                Assert.Equal("Out of sheets", m.Ui.Do(() => m.Ui.Control<Label>("lblStatus").Text));
                Assert.Equal("2", m.Ui.Do(() => m.Ui.Control<Label>("lblDeterminedCutsCounter").Text));
                Assert.Equal(2, Count(log, "PG;"));
                Assert.Equal(2, Count(log, "TB123,9720,7200;"));
                Assert.Contains("IN;TU0;FS6;VS600;PU1611,1411;PD3022,1411;PD3022,2822;PD1611,2822;PD1611,1411;", log);
                Assert.Contains("FS20;VS300;PU1611,4233;PD2011,4233;PU2211,4233;PD2611,4233;", log);
                Assert.Equal(200, m.Settings.DeltaX_int);
                // The last report line ends with the file name, the number of cuts (2) and a
                // duration under ten seconds.
                Assert.Matches("\tgemini-cut.pdf\t2\t0:00:0[0-9]$", LastReport());
            }
        }

        /// <summary>
        /// Returns the last line of the report file. An empty file would make the index -1 and
        /// throw.
        /// </summary>
        private static string LastReport() { string[] lines = File.ReadAllLines(Path.Combine(Manager.Home, "Report", "Report.txt")); return lines[lines.Length - 1]; }

        [Fact]
        public void CutTestInBoxModeCreasesThenCutsOneSheet()
        {
            using (Manager m = new Manager("CUTT"))
            {
                m.Open(Pdf);
                m.Ui.Do(() => m.Ui.Control<TextBox>("tbSpecialForce").Text = "10");
                m.Ui.Do(() => m.Ui.Control<TextBox>("tbSpecialSpeed").Text = "100");
                m.Ui.Do(() => m.Ui.Control<TextBox>("tbSpecialSpacing").Text = "1");
                m.Ui.Do(() => m.Ui.Control<CheckBox>("cbBoxMode").Checked = true);
                m.Ui.Click("btnCutTest");
                m.WaitJob();
                // A cut test uses exactly one sheet, even though the unit was given no sheet
                // limit.
                Assert.Equal(1, Count(m.Unit.Log(), "PG;"));
                // The blade is asked for once the plotter reports that the creasing is done.
                Assert.Contains("FS10;VS100;PU1411,4233;PD4233,4233;PU;\x1b\x05IN;TU0;FS6;", m.Unit.Log());
                // The two tool prompts come in this order, matching the crease-then-cut sequence
                // in the log.
                Assert.Equal(new[] { "Place the creasing tool", "Place the cutting blade" }, m.Ui.TakeMessages());
                Assert.Equal("Cut test completed", m.Ui.Do(() => m.Ui.Control<Label>("lblStatus").Text));
                Assert.Matches("\tgemini-cut.pdf\t1\t", LastReport());
                // The start button is enabled again once the test job is finished.
                Assert.True(m.Ui.Do(() => m.Ui.Control<Button>("btnStart").Enabled));
            }
        }

        [Fact]
        public void MarkNotFoundStopsBeforeCutting()
        {
            using (Manager m = new Manager("CUTM", "--mark-not-found"))
            {
                m.Open(Pdf);
                m.Ui.Do(() => m.Ui.Control<TextBox>("tbSpecialForce").Text = "10");
                m.Ui.Do(() => m.Ui.Control<TextBox>("tbSpecialSpeed").Text = "100");
                m.Ui.Do(() => m.Ui.Control<TextBox>("tbSpecialSpacing").Text = "1");
                // The counter is set to 5 first, to show that the failed mark search sets it back
                // to 0.
                m.Ui.Do(() => m.Ui.Control<Label>("lblInfiniteCutsCounter").Text = "5");
                m.Ui.Click("btnStart");
                m.WaitJob();
                Assert.Equal("Registration marks not found", m.Ui.Do(() => m.Ui.Control<Label>("lblStatus").Text));
                Assert.Equal("0", m.Ui.Do(() => m.Ui.Control<Label>("lblInfiniteCutsCounter").Text));
                m.Ui.Click("btnCutTest");
                m.WaitJob();
                // The cut test also stops at the mark search and reports 0 cuts. The log holds
                // neither force settings nor page feeds.
                Assert.Matches("\tgemini-cut.pdf\t0\t", LastReport());
                Assert.DoesNotContain("FS", m.Unit.Log());
                Assert.DoesNotContain("PG;", m.Unit.Log());
            }
        }

        [Fact]
        public void WrongInputsShowTheirMessageAndSendNothing()
        {
            using (Manager m = new Manager("CUTF"))
            {
                // Called directly before any PDF is open, which gives the first message.
                m.Ui.Call("btnCutTest_Click", null, null);
                m.Open(Pdf);
                m.Ui.Do(() => m.Ui.Control<TextBox>("tbCutForce").Text = "50");
                m.Ui.Click("btnStart");
                m.Ui.Do(() =>
                {
                    m.Ui.Control<TextBox>("tbCutForce").Text = "6";
                    m.Ui.Control<TextBox>("tbSpecialForce").Text = "10";
                    m.Ui.Control<TextBox>("tbSpecialSpeed").Text = "100";
                });
                m.Ui.Click("btnStart");
                m.Ui.Do(() =>
                {
                    m.Ui.Control<TextBox>("tbSpecialSpacing").Text = "1";
                    m.Ui.Control<CheckBox>("cbDeterminedCutsONOFF").Checked = true;
                    m.Ui.Control<TextBox>("tbDeterminedCutsToDo").Text = "0";
                });
                m.Ui.Click("btnStart");
                // Each attempt stops at a different check, in the order the inputs are fixed: no
                // file, force 50 outside 1 to 38, spacing still empty, and 0 determined cuts. None
                // of them sends a force command.
                Assert.Equal(new[] { "Select a PDF file", "The force must be from 1 to 38", "The spacing must be greater than 0", "Enter the number of cuts" }, m.Ui.TakeMessages());
                Assert.DoesNotContain("FS", m.Unit.Log());
            }
        }
    }
}
