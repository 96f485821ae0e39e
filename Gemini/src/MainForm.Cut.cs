/*
 * Checks the cut settings, turns the job's HPGL into plotter commands and runs the cutting loop on
 * background workers. Start and Cut Test set SerieDiTagli and call CallProcessingCutJob. The
 * bwProcessingCutJob worker builds the commands with PreparaDatiTaglio, which a datamatrix series
 * skips, and its completion starts bwCutJob. For each sheet bwCutJob feeds it, searches the marks,
 * sends the cut and special lines and advances the page, until it is stopped, runs out of sheets
 * or is done. The pause flag and CancelCutJob are set on the UI thread and polled by the worker;
 * the status and the report line are written when it completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Gemini
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Toggled by the Pause button and polled by the cut worker before each sheet; FineLavoro
		/// clears it.
		/// </summary>
		private bool pausa;
		/// <summary>
		/// Set by the cut worker when it stops for a reason; null means the job ended by stop, by
		/// completion or after its one test cut.
		/// </summary>
		private string messaggio_fine_lavoro;

		#region "Input check"
		/// <summary>
		/// Shows the message only when the condition holds and returns the condition, so a chain of
		/// || checks stops at, and reports, the first failure.
		/// </summary>
		private bool Errato(bool condizione, string messaggio)
		{
			if(condizione) MessageBox.Show(messaggio, MsgError_String);
			return condizione;
		}

		private bool NonNumero(TextBox tb, string messaggio, out double valore)
		{
			return Errato(!Double.TryParse(tb.Text, out valore), messaggio);
		}

		/// <summary>
		/// True, after showing the message of the first wrong input, when the job can't start;
		/// the parsed values go to the check_ fields.
		/// </summary>
		private bool ControlloSettaggiTaglio(bool serie)
		{
			double v;
			// A PDF is required, except in a datamatrix series, where each sheet's code loads its
			// own job.
			if(Errato(nome == "" && !(objSettingsForm.cbDatamatrix.Checked && serie), MsgSelectPdf_String)) return true;
			// The offsets are only checked to be numbers here; their values are not kept.
			if(NonNumero(tbOffsetX, MsgEnterOffX_String, out v) || NonNumero(tbOffsetY, MsgEnterOffY_String, out v)) return true;

			if(NonNumero(tbCutForce, MsgEnterValidForce_String, out v) || Errato(v < 1 || v > 38, MsgForceFromTo_String)) return true;
			check_CutForce = (int)v;
			if(NonNumero(tbCutSpeed, MsgEnterValidSpeed_String, out v) || Errato(v < 1 || v > 1000, MsgSpeedFromTo_String)) return true;
			check_CutSpeed = (int)v;

			if(NonNumero(tbTagCutLength, MsgEnterTagCutLengthValid_String, out v) || Errato(cbTagEnableDash.Checked && v <= 0, MsgTagCutLengthMaj0_String)) return true;
			// Millimetres become plotter units at 40 per millimetre, so 2.5 mm gives 100.
			check_TagCutLength_int = (int)(v * 40);
			if(NonNumero(tbTagSpaceLength, MsgEnterTagSpaceLength_String, out v) || Errato(cbTagEnableDash.Checked && v <= 0, MsgTagSpaceLengthMaj0_String)) return true;
			check_TagSpaceLength_int = (int)(v * 40);
			check_passes = cmbTagPasses.SelectedIndex;

			// A datamatrix series takes the special values for the magenta lines of its code-named PDFs.
			bool speciali = linee_magenta_presenti || (objSettingsForm.cbDatamatrix.Checked && serie);
			// Only special line type 2 (dashes) requires dash and space lengths above zero, and
			// only type 0 requires a spacing above zero.
			bool dashes = speciali && cmbSpecialLineType.SelectedIndex == 2;
			if(NonNumero(tbSpecialCutLength, MsgEnterSpecialCutLengthValid_String, out v) || Errato(dashes && v <= 0, MsgSpecialCutLengthMaj0_String)) return true;
			check_SpecialCutLength_int = (int)(v * 40);
			if(NonNumero(tbSpecialSpaceLength, MsgEnterSpecialSpaceLength_String, out v) || Errato(dashes && v <= 0, MsgSpecialSpaceLengthMaj0_String)) return true;
			check_SpecialSpaceLength_int = (int)(v * 40);
			if(speciali)
			{
				if(NonNumero(tbSpecialSpacing, MsgEnterSpacing_String, out v) || Errato(cmbSpecialLineType.SelectedIndex == 0 && v <= 0, MsgSpacingMaj0_String)) return true;
				check_SpecialSpacing_int = (int)(v * 40);
				if(NonNumero(tbSpecialForce, MsgEnterSpecialForce_String, out v) || Errato(v < 1 || v > 38, MsgSpecialForceFromTo_String)) return true;
				check_SpecialForce_int = (int)v;
				if(NonNumero(tbSpecialSpeed, MsgEnterSpecialSpeed_String, out v) || Errato(v < 1 || v > 1000, MsgSpecialSpeedFromTo_String)) return true;
				check_SpecialSpeed_int = (int)v;
				if(cmbSpecialLineType.SelectedIndex != 0)
				{
					// The pass count must be a whole number of at least 1, so 2.5 fails the last
					// check. For type 0 the field isn't read and check_SpecialNumberOfPasses keeps
					// its previous value.
					if(NonNumero(tbSpecialNumberOfPasses, MsgSpecialNumberOfPassesInt_String, out v) || Errato(v < 1, MsgSpecialNumberOfPassesLess1_String) || Errato(v != Math.Floor(v), MsgSpecialNumberOfPassesInt_String)) return true;
					check_SpecialNumberOfPasses = (int)v;
				}
				check_multiple = cmbSpecialMultiple.SelectedIndex + 1;
				// This counts extra passes: 3 passes give 2, and PreparaDatiTaglio loops from 0 to
				// it inclusive.
				check_passes_magenta = check_SpecialNumberOfPasses - 1;
			}

			if(serie && cbDeterminedCutsONOFF.Checked)
			{
				int tagli;
				// A determined series needs a whole count of at least one cut.
				if(Errato(!Int32.TryParse(tbDeterminedCutsToDo.Text, out tagli) || tagli < 1, MsgEnterCuts_String)) return true;
				check_TagliDaEseguire = tagli;
			}

			// The sheet must be at least 210 by 297 mm.
			if(NonNumero(tbCustomWidth, MsgEnterValidSheetWidth_String, out v) || Errato(v < 210, MsgSheetWidthLess210_String)) return true;
			check_larghezza_foglio = (int)(v * 40);
			if(NonNumero(tbCustomLength, MsgEnterValidSheetLength_String, out v) || Errato(v < 297, MsgSheetLengthLess297_String)) return true;
			check_lunghezza_foglio = (int)(v * 40);
			return false;
		}
		#endregion

		#region "Start, cut test, pause, stop"
		private void btnStart_Click(object sender, EventArgs e)
		{
			SerieDiTagli = true;
			CancelCutJob = false;
			CallProcessingCutJob();
		}

		private void btnCutTest_Click(object sender, EventArgs e)
		{
			SerieDiTagli = false;
			CancelCutJob = false;
			CallProcessingCutJob();
		}

		private void btnPauseResume_Click(object sender, EventArgs e)
		{
			// Only flips the flag; the worker waits before the next sheet, so the sheet in
			// progress is finished first.
			pausa = !pausa;
			btnPauseResume.Text = pausa ? Resume_String : Pause_String;
		}

		private void btnStopCutJob_Click(object sender, EventArgs e)
		{
			// The worker reads this before each sheet and in its loop condition, so the current
			// sheet is still cut.
			CancelCutJob = true;
		}
		#endregion

		#region "Plotter data"
		/// <summary>
		/// The HPGL of the job as paths: pen number, then the points of one PU and its PDs.
		/// </summary>
		private List<KeyValuePair<int, List<double[]>>> LeggiPercorsi(string hpgl)
		{
			// Each entry is one path: its pen and its points in order, from a PU and the PDs after
			// it.
			List<KeyValuePair<int, List<double[]>>> percorsi = new List<KeyValuePair<int, List<double[]>>>();
			int penna = 1;
			foreach(string comando in hpgl.Replace("\r", "").Replace("\n", "").Replace(" ", "").Split(';'))
			{
				// SP selects the pen for the paths that follow; a bare SP keeps the current pen.
				if(comando.StartsWith("SP") && comando.Length > 2)
				{
					penna = Convert.ToInt32(comando.Substring(2));
				}
				else if((comando.StartsWith("PU") || comando.StartsWith("PD")) && comando.Length > 2)
				{
					string[] numeri = comando.Substring(2).Split(',');
					// A PU starts a new path at its coordinates and a PD adds to the last path, so
					// "SP6;PU10,20;PD30,20,30,40;" gives pen 6 with (10,20), (30,20) and (30,40).
					if(comando.StartsWith("PU")) percorsi.Add(new KeyValuePair<int, List<double[]>>(penna, new List<double[]>()));
					// Coordinates are read in pairs; an odd trailing number is ignored.
					for(int i = 0; i + 1 < numeri.Length; i += 2)
					{
						percorsi[percorsi.Count - 1].Value.Add(new double[] { Convert.ToDouble(numeri[i], CultureInfo.InvariantCulture), Convert.ToDouble(numeri[i + 1], CultureInfo.InvariantCulture) });
					}
				}
			}
			// A PU with no PD after it leaves a one-point path, a move only, which is dropped
			// here.
			percorsi.RemoveAll(p => p.Value.Count < 2);
			return percorsi;
		}

		/// <summary>
		/// Distortion fixer, rotation about the origin, the 180 degrees turn on the sheet when
		/// loading from the right, then the offsets.
		/// </summary>
		private double[] Trasforma(double[] punto)
		{
			double x = punto[0];
			double y = punto[1];
			if(objSettingsForm.cbEnableDistortionFixer.Checked)
			{
				// The distortion found is a percentage: 0.5 scales by 1.005, so 1000 units become
				// 1005.
				x = x * (1 + objSettingsForm.distortion_found_X / 100);
				y = y * (1 + objSettingsForm.distortion_found_Y / 100);
			}
			// The rotation is in degrees about the origin and comes before the flip below.
			double angolo = objSettingsForm.cutting_rotation * Math.PI / 180;
			double xr = x * Math.Cos(angolo) - y * Math.Sin(angolo);
			double yr = x * Math.Sin(angolo) + y * Math.Cos(angolo);
			if(cbLoadToRight.Checked)
			{
				// Loading from the right mirrors both axes within the sheet, a 180 degree turn: on
				// a sheet 8400 units wide, x = 100 becomes 8300.
				xr = check_larghezza_foglio - xr;
				yr = check_lunghezza_foglio - yr;
			}
			// The offsets are added last, and the result is rounded to whole plotter units.
			return new double[] { Math.Round(xr + OffsetX), Math.Round(yr + OffsetY) };
		}

		/// <summary>
		/// Gives the point at the given distance from da toward a, never past a; equal points give
		/// da. From (0,0) toward (30,40), 20 gives (12,16) and 80 gives (30,40).
		/// </summary>
		private double[] Verso(double[] da, double[] a, double lunghezza)
		{
			double d = Math.Sqrt(Math.Pow(a[0] - da[0], 2) + Math.Pow(a[1] - da[1], 2));
			double t = (d == 0) ? 0 : Math.Min(lunghezza, d) / d;
			return new double[] { Math.Round(da[0] + (a[0] - da[0]) * t), Math.Round(da[1] + (a[1] - da[1]) * t) };
		}

		/// <summary>
		/// A closed path starts earlier along its last segment and ends later along its first.
		/// </summary>
		private void Overcut(List<double[]> punti)
		{
			double[] primo = punti[0];
			double[] ultimo = punti[punti.Count - 1];
			// Only a path of at least three points that ends where it starts counts as closed;
			// open paths keep their ends.
			if(punti.Count < 3 || primo[0] != ultimo[0] || primo[1] != ultimo[1]) return;
			// The start is computed before the Add, while Count - 2 is still the point before the
			// closing one; 1 mm of overcut is 40 units.
			double[] inizio = Verso(primo, punti[punti.Count - 2], objSettingsForm.overcut_start_length * 40);
			punti.Add(Verso(primo, punti[1], objSettingsForm.overcut_end_length * 40));
			// The insert comes after the Add, which needed punti[1] to still be the end of the
			// first segment.
			punti.Insert(0, inizio);
		}

		private string Punto(string comando, double[] p)
		{
			return comando + p[0].ToString(CultureInfo.InvariantCulture) + "," + p[1].ToString(CultureInfo.InvariantCulture) + ";";
		}

		/// <summary>
		/// The path as PU/PD; with both lengths above zero, cut and space alternate along it.
		/// </summary>
		private void Traccia(StringBuilder sb, List<double[]> punti, int taglio, int spazio)
		{
			// The first point is reached pen up; each later point is reached pen down, or in dash
			// mode with the dash state at that point.
			double[] corrente = punti[0];
			sb.Append(Punto("PU", corrente));
			bool giu = true;
			double restante = taglio;
			for(int i = 1; i < punti.Count; i++)
			{
				double d = Math.Sqrt(Math.Pow(punti[i][0] - corrente[0], 2) + Math.Pow(punti[i][1] - corrente[1], 2));
				// restante is what is left of the current dash or gap, and it carries across
				// segment ends. With cut 100, space 50 and a segment from (0,0) to (300,0) this
				// gives PD at 100, PU at 150, PD at 250, and the end at 300 is reached pen up with
				// 0 of the gap left.
				while(taglio > 0 && spazio > 0 && d > restante)
				{
					corrente = Verso(corrente, punti[i], restante);
					sb.Append(Punto(giu ? "PD" : "PU", corrente));
					d = Math.Sqrt(Math.Pow(punti[i][0] - corrente[0], 2) + Math.Pow(punti[i][1] - corrente[1], 2));
					giu = !giu;
					restante = giu ? taglio : spazio;
				}
				restante -= d;
				corrente = punti[i];
				sb.Append(Punto(giu ? "PD" : "PU", corrente));
			}
		}

		/// <summary>
		/// Each segment of the path again, moved sideways by the given distance.
		/// </summary>
		private List<double[]> Parallela(List<double[]> punti, double distanza, int segmento)
		{
			double[] a = punti[segmento];
			double[] b = punti[segmento + 1];
			double d = Math.Sqrt(Math.Pow(b[0] - a[0], 2) + Math.Pow(b[1] - a[1], 2));
			// The shift runs along the normal (-dy, dx) scaled to distanza: (0,0)-(100,0) by 20
			// gives (0,20)-(100,20). A zero-length segment isn't moved.
			double nx = (d == 0) ? 0 : -(b[1] - a[1]) / d * distanza;
			double ny = (d == 0) ? 0 : (b[0] - a[0]) / d * distanza;
			return new List<double[]> { new double[] { Math.Round(a[0] + nx), Math.Round(a[1] + ny) }, new double[] { Math.Round(b[0] + nx), Math.Round(b[1] + ny) } };
		}

		/// <summary>
		/// Builds the cut lines (every pen but 6) into ComandoFigureOrdinate and the special lines
		/// (pen 6, magenta) into ComandoCordonaturaFigure.
		/// </summary>
		private void PreparaDatiTaglio()
		{
			ConvertiPdf(approssimazione_curva);
			// The HPGL is made again from the PDF, and its line ends become CRLF before
			// ControlloDoppiePassate processes it.
			string hpgl = File.ReadAllText(path_HPGL).Replace("\r\n", "\n").Replace("\n", "\r\n");
			hpgl = ControlloDoppiePassate(hpgl);

			CutForce = check_CutForce;
			CutSpeed = check_CutSpeed;
			List<KeyValuePair<int, List<double[]>>> percorsi = LeggiPercorsi(hpgl);
			// Reversing the path list sends the last path first, for the special lines as well.
			if(objSettingsForm.cbReverseCutOrder.Checked) percorsi.Reverse();

			// The cut string opens with init, tool-up speed, force and speed; the special string
			// carries its own force and speed.
			StringBuilder taglio = new StringBuilder("IN;TU" + objSettingsForm.tool_up_speed + ";FS" + CutForce + ";VS" + CutSpeed + ";");
			StringBuilder speciale = new StringBuilder("FS" + check_SpecialForce_int + ";VS" + check_SpecialSpeed_int + ";");
			bool speciali_presenti = false;
			foreach(KeyValuePair<int, List<double[]>> percorso in percorsi)
			{
				List<double[]> punti = percorso.Value.ConvertAll(p => Trasforma(p));
				// Every pen but 6 is cut: overcut if enabled, then 1 + numero_passate_aggiuntive
				// passes, dashed when the tag dash is on.
				if(percorso.Key != 6)
				{
					if(objSettingsForm.cbEnableOvercut.Checked) Overcut(punti);
					for(int passata = 0; passata <= numero_passate_aggiuntive; passata++)
					{
						Traccia(taglio, punti, cbTagEnableDash.Checked ? TagCutLength_int : 0, cbTagEnableDash.Checked ? TagSpaceLength_int : 0);
					}
					continue;
				}
				speciali_presenti = true;
				// In special mode 0 each segment becomes numero_parallele lines centred on it;
				// with 3 lines and a 40 unit spacing the offsets are -40, 0 and 40.
				if(modalità_special_color == 0)
				{
					for(int s = 0; s + 1 < punti.Count; s++)
					{
						for(int n = 0; n < numero_parallele; n++)
						{
							Traccia(speciale, Parallela(punti, (n - (numero_parallele - 1) / 2.0) * check_SpecialSpacing_int, s), 0, 0);
						}
					}
					continue;
				}
				// The other modes trace the whole path check_passes_magenta + 1 times, dashed in
				// mode 2 and continuous otherwise.
				for(int passata = 0; passata <= check_passes_magenta; passata++)
				{
					Traccia(speciale, punti, modalità_special_color == 2 ? SpecialCutLength_int : 0, modalità_special_color == 2 ? SpecialSpaceLength_int : 0);
				}
			}
			taglio.Append("PU;");
			ComandoFigureOrdinate = taglio.ToString();
			// An empty special string tells the cut worker there is nothing to crease.
			ComandoCordonaturaFigure = speciali_presenti ? speciale.Append("PU;").ToString() : "";
		}

		private void bwProcessingCutJob_DoWork(object sender, DoWorkEventArgs e)
		{
			// In datamatrix mode each sheet's code names its job.
			if(!(objSettingsForm.cbDatamatrix.Checked && SerieDiTagli)) PreparaDatiTaglio();
		}

		private void bwProcessingCutJob_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A failure while building the commands ends the job without starting the cut worker.
			if(e.Error != null)
			{
				MessageBox.Show(MsgError_String + "\r\n" + e.Error.GetType() + "\r\n" + e.Error.Message, MsgError_String);
				FineLavoro();
				return;
			}
			bwCutJob.RunWorkerAsync();
		}
		#endregion

		#region "Cut job"
		private bool ChiediSulUI(string messaggio)
		{
			// The worker thread asks through Invoke on the UI thread and waits for OK or Cancel.
			return (bool)Invoke(new Func<bool>(() => MessageBox.Show(messaggio, btnStart.Text, MessageBoxButtons.OKCancel) == DialogResult.OK));
		}

		/// <summary>
		/// Feeds one sheet: "OK", or "EMPTY" out of sheets, or "" when the feeder doesn't answer.
		/// </summary>
		private string CaricaFoglio()
		{
			// The feeder command runs on the UI thread through Invoke, with 30000 passed as its
			// wait, and the worker waits for the answer.
			return (string)Invoke(new Func<string>(() => ComandoFeeder("F" + GetFeederAdvancement(), 30000)));
		}

		/// <summary>
		/// The registration-mark search: the measured distances, or null when not found.
		/// </summary>
		private string[] CercaCrocini(int lunghezza, int larghezza)
		{
			// The answer is read up to the ETX byte with 60000 as the wait, accepted only when it
			// starts with "0", then split on commas once the ETX is trimmed.
			string risposta = ScambiaPlotter("TB123," + lunghezza + "," + larghezza + ";", '\x03', 60000);
			if(risposta == null || !risposta.StartsWith("0")) return null;
			return risposta.Trim('\x03').Split(',');
		}

		private void bwCutJob_DoWork(object sender, DoWorkEventArgs e)
		{
			messaggio_fine_lavoro = null;
			fogli_finiti = false;
			riferimento_non_trovato = false;
			TagliEffettuati = 0;
			time_pause = 0;
			// The start time, the pause total and the date are taken once per job, so time_elapsed
			// leaves out paused time.
			time_start = clock();
			date_time_start = DateTime.Now.ToString(CURRENT_DATE_AND_HOUR_PATTERN);
			do
			{
				// A pause holds here before the next sheet; the first wait notes when the pause
				// began, and leaving it adds the paused span once.
				while(pausa && !CancelCutJob)
				{
					if(!ottieni_time_start_pause) time_start_pause = clock();
					ottieni_time_start_pause = true;
					Sleep(100);
				}
				if(ottieni_time_start_pause) time_pause += clock() - time_start_pause;
				ottieni_time_start_pause = false;
				if(CancelCutJob) break;

				// The feeder is asked for its version before each sheet; no answer ends the job.
				if(OttieniVersioneFeeder_Proc() == "")
				{
					messaggio_fine_lavoro = MsgFeederNotFound_String;
					break;
				}
				// A sheet already loaded with Load Sheet is used for the first cut instead of
				// feeding one; the flag is then cleared, so later sheets are fed.
				if(!b_load_sheet)
				{
					string caricato = CaricaFoglio();
					if(caricato == "EMPTY")
					{
						fogli_finiti = true;
						messaggio_fine_lavoro = MsgOutOfSheets_String;
						break;
					}
					if(caricato != "OK")
					{
						messaggio_fine_lavoro = MsgFeederNotFound_String;
						break;
					}
				}
				b_load_sheet = false;
				CheckMediaLever();

				// In a datamatrix series CaricaLavoroDmtx loads the job named by the sheet; null
				// ends the job with the move-sheet message.
				if(objSettingsForm.cbDatamatrix.Checked && SerieDiTagli && CaricaLavoroDmtx() == null)
				{
					messaggio_fine_lavoro = AboutMoveSheet_String;
					break;
				}

				// Mark mode 2 cuts without a search; otherwise the search lengths get the black
				// mark constants, in mm times 40.
				if(modalità_mark != 2 && CercaCrocini(lunghezza_crocini + (int)(objSettingsForm.blackmark_const * 40), larghezza_crocini + (int)(objSettingsForm.blackmark_const_Y * 40)) == null)
				{
					riferimento_non_trovato = true;
					messaggio_fine_lavoro = MsgMarkNotFound_String;
					break;
				}

				// In box mode with special lines, creasing and cutting are sent apart, with a
				// request before each to fit the tool. Cancel skips that part, and the sheet still
				// counts.
				if(cbBoxMode.Checked && ComandoCordonaturaFigure != "")
				{
					if(ChiediSulUI(MsgPlaceCreasingSphere_String)) ScambiaPlotter(ComandoCordonaturaFigure, '\0');
					CheckIdle();
					if(ChiediSulUI(MsgPlaceCuttingBlade_String)) ScambiaPlotter(ComandoFigureOrdinate, '\0');
				}
				else
				{
					ScambiaPlotter(ComandoFigureOrdinate + ComandoCordonaturaFigure, '\0');
				}
				// The plotter must be idle before PG, the HPGL page advance, moves the sheet on.
				CheckIdle();
				ScambiaPlotter("PG;", '\0');

				TagliEffettuati++;
				if(!SerieDiTagli) CutTestEffettuati++;
				bwCutJob.ReportProgress(0);
			}
			while(SerieDiTagli && !CancelCutJob && !(cbDeterminedCutsONOFF.Checked && TagliEffettuati >= TagliDaEseguire));
			time_elapsed = (clock() - time_start - time_pause) / 1000;
		}

		private void bwCutJob_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// A cut test shows no counter.
			if(!SerieDiTagli) return;
			if(cbDeterminedCutsONOFF.Checked)
			{
				lblDeterminedCutsCounter.Text = Convert.ToString(TagliEffettuati);
				lblStatus.Text = Cutting_String + " " + TagliEffettuati + " " + Of_String + " " + TagliDaEseguire;
			}
			else
			{
				lblInfiniteCutsCounter.Text = Convert.ToString(TagliEffettuati);
				lblStatus.Text = Cutting_String + " " + TagliEffettuati;
			}
		}

		private void bwCutJob_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Called with null args, which it doesn't read, to show the final count.
			bwCutJob_ProgressChanged(sender, null);
			if(e.Error != null) messaggio_fine_lavoro = MsgError_String + " " + e.Error.Message;
			if(messaggio_fine_lavoro != null) lblStatus.Text = messaggio_fine_lavoro;
			else if(CancelCutJob) lblStatus.Text = JobCanc_String;
			else lblStatus.Text = SerieDiTagli ? JobComp_String : CtComp_String;

			// Seconds split into h:mm:ss, so 3725 gives 1:02:05.
			time_hours = time_elapsed / 3600;
			time_minutes = time_elapsed / 60 % 60;
			time_seconds = time_elapsed % 60;
			// The report line is tab separated: start date, file name, cuts and time.
			newReport = date_time_start + "\t" + nome_senza_percorso + "\t" + TagliEffettuati + "\t" + time_hours + ":" + time_minutes.ToString("00") + ":" + time_seconds.ToString("00");
			try
			{
				File.AppendAllText(nome_file_Report, newReport + "\r\n");
			}
			catch(Exception ex)
			{
				WriteLog("COULD NOT WRITE THE REPORT: " + ex.GetType() + "\r\n" + ex.Message);
			}
			FineLavoro();
		}

		private void FineLavoro()
		{
			pausa = false;
			btnPauseResume.Text = Pause_String;
			DisabilitaControlli(3);
			AbilitaControlli(1);
		}
		#endregion

		#region "Load sheet, init, report, send HPGL"
		private void btnLoadSheet_Click(object sender, EventArgs e)
		{
			// With a sheet already loaded, the button offers to eject it with PG instead of
			// feeding one.
			if(b_load_sheet)
			{
				if(MessageBox.Show(AskRemoveSheet_String, btnLoadSheet.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					ScambiaPlotter("PG;", '\0');
					b_load_sheet = false;
					lblStatus.Text = "";
				}
				return;
			}
			btnLoadSheet.Enabled = false;
			lblStatus.Text = LoadingSheet_String;
			// Feeding runs on a worker so the form stays responsive; the button stays off until it
			// ends.
			bwProcessingLoadSheet.RunWorkerAsync();
		}

		private void bwProcessingLoadSheet_DoWork(object sender, DoWorkEventArgs e)
		{
			e.Result = CaricaFoglio();
			if((string)e.Result == "OK") CheckMediaLever();
		}

		private void bwProcessingLoadSheet_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Only an OK answer marks a sheet as loaded; EMPTY shows out of sheets, and anything
			// else, errors included, shows feeder not found.
			b_load_sheet = (e.Error == null && (string)e.Result == "OK");
			if(b_load_sheet) lblStatus.Text = SheetLoaded_String;
			else lblStatus.Text = (e.Error == null && (string)e.Result == "EMPTY") ? MsgOutOfSheets_String : MsgFeederNotFound_String;
			btnLoadSheet.Enabled = true;
		}

		private void tsmiInitCutter_Click(object sender, EventArgs e)
		{
			if(MessageBox.Show(AskInit_String, tsmiInitCutter.Text, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
			lblStatus.Text = InitStart_String;
			// Refresh paints the status now, because the init command and CheckIdle run on the UI
			// thread.
			lblStatus.Refresh();
			ScambiaPlotter("\x1b\x04", '\0');
			CheckIdle();
			lblStatus.Text = InitComp_String;
		}

		private void reportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			objReportForm.tbReport.Text = File.Exists(nome_file_Report) ? File.ReadAllText(nome_file_Report) : "";
			objReportForm.ShowDialog();
		}

		private void btnSendHpgl_Click(object sender, EventArgs e)
		{
			// Sends the HPGL file as pstoedit wrote it, with no transform.
			ScambiaPlotter(File.ReadAllText(path_HPGL), '\0');
		}
		#endregion
	}
}
