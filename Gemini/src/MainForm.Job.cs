/*
 * Opens a PDF job and keeps settings for each job. CaricaLavoro has ConvertiPdf run pstoedit to
 * write the HPGL file, notes whether magenta (pen 6) lines are present, renders page one with
 * Ghostscript as the preview and restores the settings saved for that file name. Saved settings
 * live in SavedSettingsXml, one Job element per file name with one child per control in
 * ControlliSettaggiTaglio, and libraries are whole copies of that document. Outside programs run
 * through EseguiComando, which throws on a nonzero exit, so conversion errors reach the catch in
 * CaricaLavoro.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Gemini
{
	public partial class MainForm : Form
	{
		#region "Open a job"
		private void btnOpen_Click(object sender, EventArgs e)
		{
			if(OpenPdfDialog.ShowDialog() == DialogResult.OK)
			{
				CaricaLavoro(OpenPdfDialog.FileName);
			}
		}

		private void btnOpenLastJob_Click(object sender, EventArgs e)
		{
			// The last-job file holds the full path that CaricaLavoro wrote; a missing file and a
			// moved PDF give the same message.
			string ultimo = File.Exists(path_nome_lastjob) ? File.ReadAllText(path_nome_lastjob).Trim() : "";
			if(ultimo == "" || !File.Exists(ultimo))
			{
				MessageBox.Show(MsgLastJobNotFound_String, MsgError_String);
				return;
			}
			CaricaLavoro(ultimo);
		}

		/// <summary>
		/// Converts the PDF to HPGL and a preview, then restores the job's saved controls.
		/// </summary>
		private void CaricaLavoro(string percorso)
		{
			try
			{
				nome = percorso;
				nome_senza_percorso = Path.GetFileName(percorso);
				// The path is saved before converting, so a job that then fails to open is still
				// the last job.
				File.WriteAllText(path_nome_lastjob, nome);

				ConvertiPdf(approssimazione_curva);
				// The magenta controls are enabled only when the HPGL selects pen 6.
				linee_magenta_presenti = File.ReadAllText(path_HPGL).Contains("SP6;");

				// Only page one is rendered, at 40 dpi in 24-bit colour, as the preview image.
				EseguiComando("gs", "-q -dSAFER -dBATCH -dNOPAUSE -sDEVICE=png16m -r40 -dFirstPage=1 -dLastPage=1 -sOutputFile=\"" + PercorsoEsterno(path_Preview) + "\" \"" + PercorsoEsterno(nome) + "\"");
				pbPreview.Image = CaricaImmagine(path_Preview);

				// Saved values go back into the controls before they are enabled.
				RipristinaSettaggiTaglio();
				AbilitaControlli(1);
				if(linee_magenta_presenti)
				{
					AbilitaDisabilitaControlliMagenta();
				}
			}
			catch(Exception ex)
			{
				// After a failure Start and Cut Test stay off until a job opens.
				pbPreview.Image = null;
				btnStart.Enabled = false;
				btnCutTest.Enabled = false;
				MessageBox.Show(MsgSelectPdf_String + "\r\n" + ex.GetType() + "\r\n" + ex.Message, MsgError_String);
				WriteLog("COULD NOT OPEN THE JOB: " + ex.GetType() + "\r\n" + ex.Message);
			}
		}

		/// <summary>
		/// pstoedit writes the PDF's lines as HPGL into path_HPGL, one pen per colour (6 is
		/// magenta). Ghostscript 10 needs its older PDF interpreter for it.
		/// </summary>
		private void ConvertiPdf(string approssimazione)
		{
			// The version is compared by prefix, so only a version starting with 10 gets the
			// switch.
			string psarg = EseguiComando("gs", "--version").StartsWith("10") ? "-psarg -dNEWPDF=false " : "";
			// Deleting first means the check below shows this run wrote the file.
			File.Delete(path_HPGL);
			EseguiComando("pstoedit", psarg + "-flat " + approssimazione + " -f \"hpgl:-pencolorsfromfile\" \"" + PercorsoEsterno(nome) + "\" \"" + PercorsoEsterno(path_HPGL) + "\"");
			if(!File.Exists(path_HPGL)) throw new FileNotFoundException(path_HPGL);
		}

		private string EseguiComando(string programma, string argomenti)
		{
			ProcessStartInfo psi = new ProcessStartInfo(programma, argomenti);
			psi.UseShellExecute = false;
			psi.CreateNoWindow = true;
			psi.RedirectStandardOutput = true;
			psi.RedirectStandardError = true;
			using(Process p = Process.Start(psi))
			{
				// Standard error is drained in the background while standard output is read to its
				// end, so a child that fills its error pipe can't block the read.
				p.ErrorDataReceived += delegate { };
				p.BeginErrorReadLine();
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				// A nonzero exit throws, with the command line and the exit code.
				if(p.ExitCode != 0) throw new IOException(programma + " " + argomenti + ": " + p.ExitCode);
				return output;
			}
		}

		/// <summary>
		/// Another program gets the path with this system's separator.
		/// </summary>
		private string PercorsoEsterno(string percorso)
		{
			return percorso.Replace('\\', Path.DirectorySeparatorChar);
		}

		private Image CaricaImmagine(string percorso)
		{
			using(FileStream fs = new FileStream(percorso, FileMode.Open, FileAccess.Read))
			{
				// Copying into a new Bitmap lets the stream close and frees the file; an image
				// made by FromStream needs its stream for as long as it is used.
				return new Bitmap(Image.FromStream(fs));
			}
		}
		#endregion

		#region "Saved job settings"
		private XmlElement TrovaLavoro(bool crea)
		{
			foreach(XmlElement job in SavedSettingsXml.DocumentElement.SelectNodes("Job"))
			{
				// Jobs match on the file name alone, so PDFs with the same name in different
				// folders share settings.
				if(job.GetAttribute("name") == nome_senza_percorso) return job;
			}
			if(!crea) return null;
			XmlElement nuovo = SavedSettingsXml.CreateElement("Job");
			nuovo.SetAttribute("name", nome_senza_percorso);
			return (XmlElement)SavedSettingsXml.DocumentElement.AppendChild(nuovo);
		}

		/// <summary>
		/// Saves the cut settings of the open job under its file name in SavedSettings.xml.
		/// </summary>
		private void SalvaSettaggiTaglio()
		{
			try
			{
				XmlElement job = TrovaLavoro(true);
				// RemoveAll also drops the attributes, so the name is set again.
				job.RemoveAll();
				job.SetAttribute("name", nome_senza_percorso);
				foreach(Control c in ControlliSettaggiTaglio)
				{
					cbSettaggioTaglio = c as CheckBox;
					cmbSettaggioTaglio = c as ComboBox;
					// A checkbox saves True or False, a combo box its index and any other control
					// its text, each in an element named after the control.
					string valore = (cbSettaggioTaglio != null) ? Convert.ToString(cbSettaggioTaglio.Checked) : (cmbSettaggioTaglio != null) ? Convert.ToString(cmbSettaggioTaglio.SelectedIndex) : c.Text;
					job.AppendChild(SavedSettingsXml.CreateElement(c.Name)).InnerText = valore;
				}
				SavedSettingsXml.Save(path_SavedSettingsXml);
			}
			catch(Exception ex)
			{
				MessageBox.Show("COULD NOT SAVE THE JOB SETTINGS: " + ex.GetType() + "\r\n" + ex.Message, "ERROR");
			}
		}

		private void RipristinaSettaggiTaglio()
		{
			XmlElement job = TrovaLavoro(false);
			if(job == null) return;
			foreach(Control c in ControlliSettaggiTaglio)
			{
				// A control with no saved element keeps its current value.
				XmlElement voce = job[c.Name];
				if(voce == null) continue;
				cbSettaggioTaglio = c as CheckBox;
				cmbSettaggioTaglio = c as ComboBox;
				// A saved combo index past the end is clamped to the last item.
				if(cbSettaggioTaglio != null) cbSettaggioTaglio.Checked = Convert.ToBoolean(voce.InnerText);
				else if(cmbSettaggioTaglio != null) cmbSettaggioTaglio.SelectedIndex = Math.Min(Convert.ToInt32(voce.InnerText), cmbSettaggioTaglio.Items.Count - 1);
				else c.Text = voce.InnerText;
			}
		}

		private void btnExportLibrary_Click(object sender, EventArgs e)
		{
			sfdJobLibrary.InitialDirectory = PercorsoEsterno(path_JobLibraries);
			if(sfdJobLibrary.ShowDialog() == DialogResult.OK)
			{
				SavedSettingsXml.Save(sfdJobLibrary.FileName);
			}
		}

		private void btnImportLibrary_Click(object sender, EventArgs e)
		{
			ofdJobLibrary.InitialDirectory = PercorsoEsterno(path_JobLibraries);
			if(ofdJobLibrary.ShowDialog() == DialogResult.OK)
			{
				try
				{
					XmlDocument libreria = new XmlDocument();
					libreria.Load(ofdJobLibrary.FileName);
					// The loaded file replaces the settings document only after it parses; it is
					// saved at once and the open job's settings are reapplied from it.
					SavedSettingsXml = libreria;
					SavedSettingsXml.Save(path_SavedSettingsXml);
					RipristinaSettaggiTaglio();
				}
				catch(Exception ex)
				{
					MessageBox.Show("COULD NOT IMPORT THE JOB LIBRARY: " + ex.GetType() + "\r\n" + ex.Message, "ERROR");
				}
			}
		}
		#endregion

		#region "Sheet sizes"
		private void cmbStandardSheetSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(cmbStandardSheetSize.SelectedIndex < 0) return;
			tbCustomWidth.Text = Convert.ToString(objEditSizesForm.SheetsSizes_List[cmbStandardSheetSize.SelectedIndex].Width);
			tbCustomLength.Text = Convert.ToString(objEditSizesForm.SheetsSizes_List[cmbStandardSheetSize.SelectedIndex].Length);
			// The first eight sizes, indices 0 to 7, can't be removed; only sizes added later can.
			btnRemoveSizes.Enabled = cmbStandardSheetSize.SelectedIndex > 7;
		}

		private void btnAddSizes_Click(object sender, EventArgs e)
		{
			int numero = objEditSizesForm.SheetsSizes_List.Count;
			objEditSizesForm.ShowDialog();
			// The list grows only when the dialog added a size; the new size is last and gets
			// selected.
			if(objEditSizesForm.SheetsSizes_List.Count > numero)
			{
				UpdateSizeFile();
				SetCmbStandardSheetSize();
				cmbStandardSheetSize.SelectedIndex = cmbStandardSheetSize.Items.Count - 1;
			}
		}

		private void btnRemoveSizes_Click(object sender, EventArgs e)
		{
			if(cmbStandardSheetSize.SelectedIndex > 7)
			{
				objEditSizesForm.SheetsSizes_List.RemoveAt(cmbStandardSheetSize.SelectedIndex);
				UpdateSizeFile();
				SetCmbStandardSheetSize();
				cmbStandardSheetSize.SelectedIndex = 0;
			}
		}
		#endregion

		#region "Small controls"
		private void SpostaOffset(TextBox tb, double mm)
		{
			double offset;
			// Unreadable text counts as 0, so a click then gives 0.5 or -0.5.
			Double.TryParse(tb.Text, out offset);
			tb.Text = Convert.ToString(offset + mm);
		}

		private void btnOffsetXPlus_Click(object sender, EventArgs e) { SpostaOffset(tbOffsetX, 0.5); }
		private void btnOffsetXMinus_Click(object sender, EventArgs e) { SpostaOffset(tbOffsetX, -0.5); }
		private void btnOffsetYPlus_Click(object sender, EventArgs e) { SpostaOffset(tbOffsetY, 0.5); }
		private void btnOffsetYMinus_Click(object sender, EventArgs e) { SpostaOffset(tbOffsetY, -0.5); }

		private void cbLabelMode_CheckedChanged(object sender, EventArgs e)
		{
			// Each checkbox sets the other to its opposite; the echo stops because setting Checked
			// to its current value raises no event.
			cbBoxMode.Checked = !cbLabelMode.Checked;
			AggiornaGuida();
		}

		private void cbBoxMode_CheckedChanged(object sender, EventArgs e)
		{
			cbLabelMode.Checked = !cbBoxMode.Checked;
			AggiornaGuida();
		}

		private void cbDeterminedCutsONOFF_CheckedChanged(object sender, EventArgs e)
		{
			cbInfiniteCutsONOFF.Checked = !cbDeterminedCutsONOFF.Checked;
		}

		private void cbInfiniteCutsONOFF_CheckedChanged(object sender, EventArgs e)
		{
			cbDeterminedCutsONOFF.Checked = !cbInfiniteCutsONOFF.Checked;
		}

		private void cbTagEnableDash_CheckedChanged(object sender, EventArgs e)
		{
			tbTagCutLength.Enabled = cbTagEnableDash.Checked;
			tbTagSpaceLength.Enabled = cbTagEnableDash.Checked;
		}

		private void cmbSpecialLineType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This acts only while the special colour tab is enabled.
			if(tabSpecialColor.Enabled) AbilitaDisabilitaControlliMagenta();
		}

		private void btnLoadSheet_EnabledChanged(object sender, EventArgs e)
		{
			btnLoadSheet.BackColor = btnLoadSheet.Enabled ? SystemColors.ControlLight : SystemColors.AppWorkspace;
		}

		/// <summary>
		/// The working guide shows the loading side, with the box picture in box mode.
		/// </summary>
		private string PercorsoGuida()
		{
			// Four pictures, by loading side and by label or box mode.
			if(cbLoadToRight.Checked) return cbBoxMode.Checked ? path_lato_dx_pack : path_lato_dx;
			return cbBoxMode.Checked ? path_lato_sx_pack : path_lato_sx;
		}

		private void AggiornaGuida()
		{
			try
			{
				pbWorkingGuide.Image = CaricaImmagine(PercorsoGuida());
			}
			catch(Exception ex)
			{
				WriteLog("COULD NOT LOAD THE WORKING GUIDE: " + ex.GetType() + "\r\n" + ex.Message);
			}
		}

		private void btnAboutWorkingView_Click(object sender, EventArgs e)
		{
			objWorkingGuideForm.lblWorkingGuide.Text = cbLoadToRight.Checked ? AboutWorkingView_dx_String : AboutWorkingView_sx_String;
			AggiornaGuida();
			objWorkingGuideForm.pbWorkingGuide.Image = pbWorkingGuide.Image;
			objWorkingGuideForm.ShowDialog();
		}

		private void btnAboutSheetAlignment_Click(object sender, EventArgs e)
		{
			MessageBox.Show(AboutSheetAlignment_String, btnAboutSheetAlignment.Text);
		}
		#endregion

		#region "Help and About"
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				InstallRelease = File.ReadAllText(path_InstallRelease).Trim();
			}
			catch(Exception ex)
			{
				// When the release file can't be read, its error text is shown in place of the
				// release.
				InstallRelease = ex.Message;
			}
			MessageBox.Show(titolo_String + "\r\n" + InstallRelease + "\r\n" + PlotterName + " " + versione + "\r\nSN: " + PlotterSN, aboutToolStripMenuItem.Text);
		}

		private void ApriManuale(object sender)
		{
			try
			{
				// The manual's file name is the clicked menu item's text plus .pdf, in the manual
				// folder.
				Process.Start(PercorsoEsterno(path_Manual + "\\" + ((ToolStripItem)sender).Text + ".pdf"));
			}
			catch(Exception ex)
			{
				MessageBox.Show(MsgError_String + "\r\n" + ex.GetType() + "\r\n" + ex.Message);
			}
		}

		private void userManualToolStripMenuItem_Click(object sender, EventArgs e) { ApriManuale(sender); }
		private void howToCutLabelsToolStripMenuItem_Click(object sender, EventArgs e) { ApriManuale(sender); }
		private void howToCutTagsToolStripMenuItem_Click(object sender, EventArgs e) { ApriManuale(sender); }
		private void howToCutBoxesWithCreasingToolToolStripMenuItem_Click(object sender, EventArgs e) { ApriManuale(sender); }
		private void howToCutBoxesWithoutCreasingToolToolStripMenuItem_Click(object sender, EventArgs e) { ApriManuale(sender); }
		#endregion
	}
}
