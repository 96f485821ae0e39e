/*
 * Drives the cutting manager of one shared JobFixture through job files, the sheet-size list, the
 * job library and a few option controls, checking its private fields, its controls and the files
 * it writes under Manager.Data. Every control read or write runs on the UI thread through m.Ui.
 * Modal dialogs are answered by a handler set on OnDialog before the click that opens them. All
 * tests share one manager and no order is fixed, so several tests end by putting back settings
 * they changed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Gemini.Tests
{
    public sealed class JobFixture : IDisposable
    {
        /// <summary>
        /// Field initializers run in order, so the PDF exists before the manager starts, and
        /// Manager's constructor deletes the saved config, settings, last-job and names files
        /// first.
        /// </summary>
        public readonly string Pdf = Manager.MakePdf("gemini-job.pdf");
        public readonly Manager M = new Manager("JOBA");

        public void Dispose() { M.Dispose(); }
    }

    /// <summary>
    /// Opening a job, the job library and the sheet sizes.
    /// </summary>
    public class JobTests : IClassFixture<JobFixture>
    {
        private readonly Manager m;
        private readonly string pdf;

        public JobTests(JobFixture fixture)
        {
            m = fixture.M;
            pdf = fixture.Pdf;
        }

        /// <summary>
        /// Fetches the text box on the UI thread, but its Text must still be read or set inside
        /// m.Ui.Do.
        /// </summary>
        private TextBox Box(string name) { return m.Ui.Control<TextBox>(name); }

        [Fact]
        public void OpenPdfConvertsFindsMagentaAndEnablesTheJob()
        {
            // Deleting the output first keeps a job.hpgl left by an earlier test from passing the
            // check below.
            File.Delete(Path.Combine(Manager.Data, "job.hpgl"));
            m.Open(pdf);
            // The converted HP-GL must hold a select-pen-6 command, which the test takes as the
            // sign of the magenta line drawn by MakePdf.
            Assert.Contains("SP6;", File.ReadAllText(Path.Combine(Manager.Data, "job.hpgl")));
            Assert.True((bool)m.Ui.Get("linee_magenta_presenti"));
            Assert.True(m.Ui.Do(() => m.Ui.Control<TableLayoutPanel>("tabSpecialColor").Enabled && m.Ui.Control<Button>("btnStart").Enabled && m.Ui.Control<Button>("btnCutTest").Enabled));
            Assert.NotNull(m.Ui.Do(() => m.Ui.Control<PictureBox>("pbPreview").Image));
            Assert.Equal("gemini-job.pdf", m.Ui.Get("nome_senza_percorso"));
            // The full path of the opened job goes into LastJob.txt, the file btnOpenLastJob
            // reads.
            Assert.Equal(pdf, File.ReadAllText(Path.Combine(Manager.Data, "LastJob.txt")));
            Assert.Empty(m.Ui.TakeMessages());
        }

        [Fact]
        public void OpenLastJobWithTheFileGoneSaysSo()
        {
            File.WriteAllText(Path.Combine(Manager.Data, "LastJob.txt"), "/tmp/no-such-job.pdf");
            // The click returns only after UiThread's timer has recorded the message box text and
            // pressed its first button.
            m.Ui.Click("btnOpenLastJob");
            Assert.Equal(new[] { "Last job not found" }, m.Ui.TakeMessages());
        }

        [Fact]
        public void SizeIsAddedSavedAndRemovedButNotAStandardOne()
        {
            // Set before the click, which blocks in the modal EditSizesForm until the timer calls
            // this to enter a 300 by 400 size and save it; other dialogs are left alone.
            m.Ui.OnDialog = f =>
            {
                if (!(f is EditSizesForm)) return false;
                ((TextBox)Field(f, "tbSheetName")).Text = "Test 300 x 400";
                ((NumericUpDown)Field(f, "nudSheetWidth")).Value = 300;
                ((NumericUpDown)Field(f, "nudSheetLength")).Value = 400;
                ((Button)Field(f, "btnSaveSize")).PerformClick();
                return true;
            };
            ComboBox sizes = m.Ui.Control<ComboBox>("cmbStandardSheetSize");
            m.Ui.Click("btnAddSizes");
            Assert.Equal("Test 300 x 400", m.Ui.Do(() => sizes.SelectedItem));
            Assert.Equal(new[] { "300", "400" }, m.Ui.Do(() => new[] { Box("tbCustomWidth").Text, Box("tbCustomLength").Text }));
            Assert.Contains("<Name>Test 300 x 400</Name>", File.ReadAllText(Path.Combine(Manager.Data, "SheetsSizes.xml")));
            Assert.True(m.Ui.Do(() => m.Ui.Control<Button>("btnRemoveSizes").Enabled));

            m.Ui.Click("btnRemoveSizes");
            Assert.Equal(8, m.Ui.Do(() => sizes.Items.Count));
            Assert.DoesNotContain("Test 300", File.ReadAllText(Path.Combine(Manager.Data, "SheetsSizes.xml")));
            // Index 7 is taken as a standard size, for which the remove button is disabled.
            m.Ui.Do(() => sizes.SelectedIndex = 7);
            Assert.False(m.Ui.Do(() => m.Ui.Control<Button>("btnRemoveSizes").Enabled));
            // Calling the handler past the disabled button still removes nothing, so the handler
            // itself keeps standard sizes.
            m.Ui.Call("btnRemoveSizes_Click", null, null);
            Assert.Equal(8, m.Ui.Do(() => sizes.Items.Count));
        }

        /// <summary>
        /// GetField does not return private fields declared on a base class, so type names the
        /// declaring class, as AnswerFileDialog does for FileDialog.
        /// </summary>
        private static object Field(object o, string name, Type type = null)
        {
            return (type ?? o.GetType()).GetField(name, Ui<MainForm>.Private).GetValue(o);
        }

        /// <summary>
        /// Answers the manager's file dialog with a file name.
        /// </summary>
        private void AnswerFileDialog(string dialog, string file)
        {
            FileDialog fd = m.Ui.Control<FileDialog>(dialog);
            // Acts only on this dialog's own form: types the file name into its name box and runs
            // its open/save button handler.
            m.Ui.OnDialog = f =>
            {
                if (f != Field(fd, "form", typeof(FileDialog))) return false;
                ((ComboBox)Field(fd, "fileNameComboBox", typeof(FileDialog))).Text = file;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Ui<MainForm>.Private).Invoke(fd, new object[] { null, EventArgs.Empty });
                return true;
            };
        }

        [Fact]
        public void JobSettingsComeBackWhenOpenedAgainAndThroughTheLibrary()
        {
            m.Open(pdf);
            m.Ui.Do(() =>
            {
                Box("tbCutForce").Text = "12";
                m.Ui.Control<CheckBox>("cbTagEnableDash").Checked = true;
                m.Ui.Control<ComboBox>("cmbSpecialLineType").SelectedIndex = 2;
                m.Ui.Control<CheckBox>("cbBoxMode").Checked = true;
            });
            // Saves the current controls as this job's settings, which reopening the PDF restores
            // and the export writes into the library.
            m.Ui.Call("SalvaSettaggiTaglio");
            string library = Path.Combine(Path.GetTempPath(), "gemini-library.xml");
            File.Delete(library);
            AnswerFileDialog("sfdJobLibrary", library);
            m.Ui.Click("btnExportLibrary");
            Assert.Contains("<tbCutForce>12</tbCutForce>", File.ReadAllText(library));

            // Unsaved changes, so the reopen below shows the saved force 12, box mode and line
            // type 2 come back.
            m.Ui.Do(() => { Box("tbCutForce").Text = "20"; m.Ui.Control<CheckBox>("cbLabelMode").Checked = true; m.Ui.Control<ComboBox>("cmbSpecialLineType").SelectedIndex = 0; });
            m.Open(pdf);
            Assert.Equal("12", m.Ui.Do(() => Box("tbCutForce").Text));
            Assert.True(m.Ui.Do(() => m.Ui.Control<CheckBox>("cbBoxMode").Checked && !m.Ui.Control<CheckBox>("cbLabelMode").Checked));
            Assert.Equal(2, m.Ui.Do(() => m.Ui.Control<ComboBox>("cmbSpecialLineType").SelectedIndex));

            // Saving 20 first lets the import show it replaces the job's settings with the
            // library's 12, on screen and in SavedSettings.xml.
            m.Ui.Do(() => Box("tbCutForce").Text = "20");
            m.Ui.Call("SalvaSettaggiTaglio");
            AnswerFileDialog("ofdJobLibrary", library);
            m.Ui.Click("btnImportLibrary");
            Assert.Equal("12", m.Ui.Do(() => Box("tbCutForce").Text));
            Assert.Contains("<tbCutForce>12</tbCutForce>", File.ReadAllText(Path.Combine(Manager.Data, "SavedSettings.xml")));

            // A file that is no library leaves the library as it was.
            AnswerFileDialog("ofdJobLibrary", pdf);
            m.Ui.Click("btnImportLibrary");
            Assert.StartsWith("COULD NOT IMPORT THE JOB LIBRARY", m.Ui.TakeMessages().Single());
            m.Ui.Do(() => Box("tbCutForce").Text = "20");
            // No new message and force still 12 show the failed import changed nothing saved.
            m.Open(pdf);
            Assert.Empty(m.Ui.TakeMessages());
            Assert.Equal("12", m.Ui.Do(() => Box("tbCutForce").Text));
            // Puts label mode back on the shared manager, as the reopened settings left box mode
            // checked.
            m.Ui.Do(() => m.Ui.Control<CheckBox>("cbLabelMode").Checked = true);
        }

        [Fact]
        public void OpeningAFileThatIsNoPdfFailsAndDropsTheOldJob()
        {
            m.Open(pdf);
            string text = Path.Combine(Path.GetTempPath(), "gemini-text.pdf");
            File.WriteAllText(text, "no pdf");
            m.Open(text);
            // Besides the message, the earlier job's preview is dropped and both start buttons are
            // disabled.
            Assert.StartsWith("Select a PDF file", m.Ui.TakeMessages().Single());
            Assert.Null(m.Ui.Do(() => m.Ui.Control<PictureBox>("pbPreview").Image));
            Assert.False(m.Ui.Do(() => m.Ui.Control<Button>("btnStart").Enabled || m.Ui.Control<Button>("btnCutTest").Enabled));
        }

        [Fact]
        public void SmallControlsKeepTheirRules()
        {
            // From 1, one plus click gives 1.5, and from 0 one minus click gives -0.5, so each
            // click moves 0.5.
            m.Ui.Do(() => Box("tbOffsetX").Text = "1");
            m.Ui.Click("btnOffsetXPlus");
            m.Ui.Click("btnOffsetYMinus");
            Assert.Equal(new[] { "1.5", "-0.5" }, m.Ui.Do(() => new[] { Box("tbOffsetX").Text, Box("tbOffsetY").Text }));
            m.Ui.Do(() => { Box("tbOffsetX").Text = "0"; Box("tbOffsetY").Text = "0"; });

            // Checking a set number of cuts clears infinite cuts; infinite is checked again
            // afterwards.
            m.Ui.Do(() => m.Ui.Control<CheckBox>("cbDeterminedCutsONOFF").Checked = true);
            Assert.False(m.Ui.Do(() => m.Ui.Control<CheckBox>("cbInfiniteCutsONOFF").Checked));
            m.Ui.Do(() => m.Ui.Control<CheckBox>("cbInfiniteCutsONOFF").Checked = true);

            m.Ui.Do(() => m.Ui.Control<CheckBox>("cbTagEnableDash").Checked = true);
            Assert.True(m.Ui.Do(() => Box("tbTagCutLength").Enabled && Box("tbTagSpaceLength").Enabled));
            m.Ui.Do(() => m.Ui.Control<CheckBox>("cbTagEnableDash").Checked = false);

            // The guide image follows load side and mode: right with box mode gives
            // lato_dx_pack.png, left with label mode gives lato_sx.png.
            m.Ui.Do(() => { m.Ui.Control<CheckBox>("cbLoadToRight").Checked = true; m.Ui.Control<CheckBox>("cbBoxMode").Checked = true; });
            Assert.EndsWith("lato_dx_pack.png", (string)m.Ui.Call("PercorsoGuida"));
            m.Ui.Do(() => { m.Ui.Control<CheckBox>("cbLoadToRight").Checked = false; m.Ui.Control<CheckBox>("cbLabelMode").Checked = true; });
            Assert.EndsWith("lato_sx.png", (string)m.Ui.Call("PercorsoGuida"));
        }
    }
}
