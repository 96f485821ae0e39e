/*
 * Builds the main window, derives every file path from the executable's folder, picks the plotter
 * unit from the command line or the registry, applies the language, loads the settings sets and
 * opens the plotter and feeder, exiting the process if either does not answer. Plotter traffic
 * shares one buffer: a background thread appends every byte it reads, while ScambiaPlotter, under
 * the same lock, clears it, sends a command and waits on its monitor for the terminator. The
 * feeder is driven over the serial port with polled reads. A background worker re-reads the unit's
 * name about once a second until the form closes, when the current set is saved and both links are
 * closed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace Gemini
{
	public partial class MainForm : Form
	{
		public delegate string OttieniVersioneFeeder_Delegate();

		/// <summary>
		/// The designer's caption, kept before any language change so that AggiornaTitolo always
		/// rebuilds the title from the same base.
		/// </summary>
		private string titolo_String;
		/// <summary>
		/// LeggiPlotter reads this stream on its own thread while ScambiaPlotter writes to it under
		/// the lock on risposta_plotter.
		/// </summary>
		private FileStream plotterStream;
		/// <summary>
		/// Shared by the reader thread and ScambiaPlotter; every access holds its lock, and the
		/// same object is the monitor for Wait and PulseAll.
		/// </summary>
		private StringBuilder risposta_plotter = new StringBuilder();
		/// <summary>
		/// Has two child sets, Current and Default, each a flat list of elements named after
		/// SettingsForm fields.
		/// </summary>
		private XmlDocument ConfigXml;

		public MainForm()
		{
			InitializeComponent();
			titolo_String = this.Text;

			objSplashForm = new SplashForm();
			objSplashForm.Show();
			// The constructor blocks the message loop until it returns, so Refresh paints the
			// splash straight away.
			objSplashForm.Refresh();

			objSettingsForm = new SettingsForm();
			objReportForm = new ReportForm();
			objWorkingGuideForm = new WorkingGuideForm();
			objEditSizesForm = new EditSizesForm();
			objUnitAccessForm = new UnitAccessForm();
			objSaveNewDefaultSetForm = new SaveNewDefaultSetForm();
			mySwLicense = new ClassSwLicense();
			ascii_enc = new ASCIIEncoding();
			utf8_enc = new UTF8Encoding();
			LanguagesXml = new XmlDocument();
			SavedSettingsXml = new XmlDocument();
			ConfigXml = new XmlDocument();
			stringa_letta = "";
			nome = "";
			nome_senza_percorso = " ";
			PlotterName = "";
			graphtec_vid = "VID_0B4D";
			camera_hd_vid = "VID_046D";
			camera_cinesi_vid_pid_1 = "VID_05A3&PID_9230";
			camera_cinesi_vid_pid_2 = "VID_1908&PID_2311";
			// Stays -1 unless TrovaCamera finds a matching camera.
			current_cam_num = -1;
			numeri_decimali_con_virgola = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",";

			#region "Paths"
			string DATE_PATTERN = GetDatePattern();
			CURRENT_DATE_PATTERN = DATE_PATTERN;
			// For example, a pattern of "dd/MM/yyyy" gives "dd/MM/yyyy H:mm" here.
			CURRENT_DATE_AND_HOUR_PATTERN = DATE_PATTERN + " H:mm";

			// Every path is built from the folder of the running assembly rather than the working
			// directory, so it holds wherever the program is started from.
			path_HOME = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			path_DATA = path_HOME + "\\Data";
			path_REPORT = path_HOME + "\\Report";
			path_InstallRelease = path_DATA + "\\InstallRelease.txt";
			path_ServerSettings = path_DATA + "\\ServerSettings.txt";
			path_DmtxFiles = path_HOME + "\\Datamatrix";
			// Ends in "Log ", which makes it a prefix for file names rather than a folder.
			LogPath = path_REPORT + "\\Logs" + "\\Log ";
			path_JobLibraries = path_HOME + "\\Job libraries";
			path_ReadWritePath = path_HOME + "\\READ WRITE PATH.txt";
			SetReadWritePath();

			path_Config = path_DATA + "\\Config.xml";
			path_LanguagesXml = path_DATA + "\\Languages.xml";
			path_SavedSettingsXml = path_DATA + "\\SavedSettings.xml";
			path_SheetsSizes = path_DATA + "\\SheetsSizes.xml";
			path_nome_lastjob = path_DATA + "\\LastJob.txt";
			path_HPGL = path_DATA + "\\job.hpgl";
			path_Preview = path_DATA + "\\Preview.png";
			path_DevicesNames = path_DATA + "\\GeminiNames.txt";
			nome_file_Report = path_REPORT + "\\Report.txt";
			path_PROGRAMFILES_interface = path_HOME + "\\Interface";
			path_lato_sx = path_PROGRAMFILES_interface + "\\lato_sx.png";
			path_lato_dx = path_PROGRAMFILES_interface + "\\lato_dx.png";
			path_lato_sx_pack = path_PROGRAMFILES_interface + "\\lato_sx_pack.png";
			path_lato_dx_pack = path_PROGRAMFILES_interface + "\\lato_dx_pack.png";
			path_Manual = path_HOME + "\\Manuals";
			path_DeviceSelector = path_HOME + "\\GeminiDeviceSelector.exe";
			path_Server = path_HOME + "\\DmtxServer.exe";
			nome_processo_Server = "DmtxServer";
			try
			{
				// CreateDirectory does nothing for a folder that exists and creates missing
				// parents, so these calls run on every start; a failure is only shown, and
				// start-up goes on.
				Directory.CreateDirectory(path_DATA);
				Directory.CreateDirectory(path_REPORT + "\\Logs");
				Directory.CreateDirectory(path_DmtxFiles);
				Directory.CreateDirectory(path_JobLibraries);
			}
			catch(Exception ex)
			{
				MessageBox.Show("COULD NOT CREATE THE FOLDERS: " + ex.GetType() + "\r\n" + ex.Message, "ERROR");
			}
			#endregion

			#region "Unit and device selector"
			string[] args = Environment.GetCommandLineArgs();
			// args[0] is the executable's path, so a length of 3 means exactly two arguments, the
			// serial and the hub port; any other count falls back to the registry.
			if(args.Length == 3)
			{
				PlotterSN = args[1];
				GeminiHubPort = args[2];
			}
			else
			{
				TrovaPrimoPlotter();
			}
			// Keeps the text from "Hub_#" on, e.g. "Port_#0002.Hub_#0003" gives "Hub_#0003";
			// without that marker IndexOf gives -1, Math.Max turns it into 0 and the whole string
			// is kept.
			ParentHubPort = GeminiHubPort.Substring(Math.Max(0, GeminiHubPort.IndexOf("Hub_#")));

			try
			{
				// The selector is started only when no process with its file name runs; the
				// Replace changes backslashes into the platform's separator, such as '/' on Linux.
				if(ClassProcessi.GetProcessesByName(Path.GetFileNameWithoutExtension(path_DeviceSelector)).Length == 0)
				{
					Process.Start(path_DeviceSelector.Replace('\\', Path.DirectorySeparatorChar));
				}
			}
			catch(Exception ex)
			{
				WriteLog("COULD NOT START THE DEVICE SELECTOR: " + ex.GetType() + "\r\n" + ex.Message);
			}
			#endregion

			PrevCamParam = "_PREVIEW";
			approssimazione_curva = "0.20";

			// The language goes first: LeggiSettings sets combo indexes, which need the items that
			// ImpostaLingua may put into those combos.
			ImpostaLingua();
			CaricaConfig();
			objEditSizesForm.SheetsSizes_List = CreateSizes();
			SetCmbStandardSheetSize();
			try
			{
				// A missing or unreadable file starts an empty Jobs document instead of stopping
				// start-up.
				SavedSettingsXml.Load(path_SavedSettingsXml);
			}
			catch(Exception)
			{
				SavedSettingsXml.LoadXml("<Jobs/>");
			}
			CreateServerSettings();
			ReadServerSettings();
			PrevCamResp = path_DmtxFiles + "\\CamPreview.png";


			// Gives each cut setting a starting value: a combo that has items but no selection
			// takes the first item, and an empty text box takes "0".
			ControlliSettaggiTaglio = new Control[] { tbCutForce, tbCutSpeed, cmbTagPasses, cbTagEnableDash, tbTagCutLength, tbTagSpaceLength,
				cmbSpecialLineType, tbSpecialCutLength, tbSpecialSpaceLength, tbSpecialForce, tbSpecialSpeed, cmbSpecialMultiple, tbSpecialSpacing,
				tbSpecialNumberOfPasses, cmbMarkMode, cmbStandardSheetSize, cbLabelMode, cbBoxMode, cbLoadToLeft, cbLoadToRight };
			foreach(Control c in ControlliSettaggiTaglio)
			{
				if(c is ComboBox && ((ComboBox)c).SelectedIndex < 0 && ((ComboBox)c).Items.Count > 0) ((ComboBox)c).SelectedIndex = 0;
				if(c is TextBox && c.Text == "") c.Text = "0";
			}

			#region "Wiring"
			// Handlers are attached only after the language and config have set the values, so
			// those changes don't fire them; the two calls below then run them once by hand, and
			// cbDatamatrix_CheckedChanged doesn't read its arguments.
			cmbStandardSheetSize.SelectedIndexChanged += new EventHandler(cmbStandardSheetSize_SelectedIndexChanged);
			cmbSpecialLineType.SelectedIndexChanged += new EventHandler(cmbSpecialLineType_SelectedIndexChanged);
			objSettingsForm.cbDatamatrix.CheckedChanged += new EventHandler(cbDatamatrix_CheckedChanged);
			objSettingsForm.btnResetSettings.Click += new EventHandler(btnResetSettings_Click);
			objSettingsForm.btnSaveNewDefaultSet.Click += new EventHandler(btnSaveNewDefaultSet_Click);
			objSettingsForm.btnDmtxFolder.Click += new EventHandler(btnDmtxFolder_Click);
			objSettingsForm.btnCheckCam.Click += new EventHandler(btnCheckCam_Click);
			objSettingsForm.btnCheckBlackmarkConst.Click += new EventHandler(btnCheckBlackmarkConst_Click);
			#endregion
			cmbStandardSheetSize_SelectedIndexChanged(null, null);
			cbDatamatrix_CheckedChanged(null, null);
			AggiornaGuida();
			// Sets current_cam_num, which the datamatrix code passes to GetDmtxCode.
			TrovaCamera();

			// Connetti ends the process when the plotter or the feeder is missing, so the lines
			// after it run only with both links open.
			Connetti();

			// The worker restarts itself from RunWorkerCompleted; the splash closes only once the
			// whole start-up is done.
			bwCheckPlotterName.RunWorkerAsync();
			objSplashForm.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Components are freed only on an explicit Dispose, not when called from the
				// finalizer.
				DisposeComponents();
			}
			base.Dispose(disposing);
		}

		#region "Unit"
		/// <summary>
		/// Without a unit on the command line, the first plotter of the printer-class list is used.
		/// </summary>
		private void TrovaPrimoPlotter()
		{
			// Both start empty, so if nothing matches they stay "", and Connetti skips its USB
			// scan for an empty serial.
			PlotterSN = "";
			GeminiHubPort = "";
			// Closing each key drops Mono's copy of it, so the next look reads the registry again.
			using(RegistryKey usbprint = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\usbprint\\Enum"))
			{
				// A missing key or Count value gives no rounds; the enum key lists instance IDs
				// under values named "0", "1" and so on.
				int count = (usbprint == null) ? 0 : Convert.ToInt32(usbprint.GetValue("Count", 0));
				for(int i = 0; i < count; i++)
				{
					string instanceId = Convert.ToString(usbprint.GetValue(i.ToString()));
					using(RegistryKey device = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\" + instanceId))
					{
						// The device key must exist too; the first match sets both values and ends
						// the scan.
						if(instanceId.ToUpperInvariant().Contains(graphtec_vid) && device != null)
						{
							// The serial is the last part of the instance ID: one ending in
							// "\A12345" gives "A12345".
							PlotterSN = instanceId.Substring(instanceId.LastIndexOf('\\') + 1);
							GeminiHubPort = Convert.ToString(device.GetValue("LocationInformation", ""));
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Opens the plotter (SymbolicName of the device with the plotter's serial) and the feeder
		/// (the serial adapter on the plotter's hub), then reads the model and the feeder version.
		/// </summary>
		private void Connetti()
		{
			// If no device matches, plotterPath stays null and the FileStream constructor throws,
			// which leads to the exit below; a null NomePortaSeriale likewise makes the feeder
			// fail.
			string plotterPath = null;
			NomePortaSeriale = null;
			using(RegistryKey usb = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB"))
			{
				// With no USB key or no serial, the loop gets an empty array and scans nothing.
				foreach(string vidpid in (usb == null || PlotterSN == "") ? new string[0] : usb.GetSubKeyNames())
				{
					using(RegistryKey vid = usb.OpenSubKey(vidpid))
					{
						foreach(string instance in vid.GetSubKeyNames())
						{
							using(RegistryKey device = vid.OpenSubKey(instance))
							using(RegistryKey parameters = device.OpenSubKey("Device Parameters"))
							{
								// Instances without a Device Parameters key are skipped.
								if(parameters == null) continue;
								if(String.Equals(instance, PlotterSN, StringComparison.OrdinalIgnoreCase) && vidpid.ToUpperInvariant().Contains(graphtec_vid))
								{
									// SymbolicName starts with the NT prefix "\??\"; changing it
									// to "\\?\" gives a device path that FileStream can open.
									plotterPath = Convert.ToString(parameters.GetValue("SymbolicName", "")).Replace("\\??\\", "\\\\?\\");
								}
								else if(parameters.GetValue("PortName") != null && Convert.ToString(device.GetValue("LocationInformation", "")).Contains(ParentHubPort))
								{
									NomePortaSeriale = Convert.ToString(parameters.GetValue("PortName"));
								}
							}
						}
					}
				}
			}

			try
			{
				// A buffer size of 1 turns the stream's buffering off, so reads return what the
				// device sends and writes go straight out.
				plotterStream = new FileStream(plotterPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
				// The reader must run before the first exchange, because ScambiaPlotter only sees
				// replies the thread has appended; as a background thread it doesn't keep the
				// process alive.
				Thread lettore = new Thread(LeggiPlotter);
				lettore.IsBackground = true;
				lettore.Start(plotterStream);
				// The model reply ends with '\r'; null means nothing arrived within the default
				// second.
				versione = ScambiaPlotter("OI;", '\r');
			}
			catch(Exception ex)
			{
				WriteLog("PLOTTER NOT FOUND: " + ex.GetType() + "\r\n" + ex.Message);
				versione = null;
			}
			if(versione == null)
			{
				MessageBox.Show(MsgPlotterNotFound_String, MsgError_String);
				ChiudiComunicazioni();
				Environment.Exit(1);
			}
			versione = versione.Trim().ToUpperInvariant();
			PlotterCE8000_40 = versione.Contains("CE8000-40");
			PlotterCE7000_60 = versione.Contains("CE7000-60");
			PlotterCE7000_40 = versione.Contains("CE7000-40");
			// A reply with CE6000 and PLUS sets only PlotterCE6000_Plus, while CE6000 without PLUS
			// sets only PlotterCE6000.
			PlotterCE6000_Plus = versione.Contains("CE6000") && versione.Contains("PLUS");
			PlotterCE6000 = versione.Contains("CE6000") && !PlotterCE6000_Plus;

			// Starts as "" so that a failed Open or command leaves a value TryParse rejects.
			versione_feeder = "";
			try
			{
				serialPort1.PortName = NomePortaSeriale;
				serialPort1.Open();
				versione_feeder = OttieniVersioneFeeder();
			}
			catch(Exception ex)
			{
				WriteLog("FEEDER NOT FOUND: " + ex.GetType() + "\r\n" + ex.Message);
			}
			// The feeder's reply must be a whole number: "12" passes, while "" or "V1.2" ends the
			// process.
			if(!Int32.TryParse(versione_feeder, out val_versione_feeder))
			{
				MessageBox.Show(MsgFeederNotFound_String, MsgError_String);
				ChiudiComunicazioni();
				Environment.Exit(1);
			}
			// Version 13 and later selects the second advancement tab, earlier versions the first;
			// e.g. 12 gives tab 0.
			objSettingsForm.tcFeederAdvancement.SelectedIndex = (val_versione_feeder >= 13) ? 1 : 0;

			CheckMediaLever();
		}

		/// <summary>
		/// Collects everything the plotter sends, for ScambiaPlotter to read.
		/// </summary>
		private void LeggiPlotter(object stream)
		{
			byte[] buffer = new byte[256];
			try
			{
				int letti;
				// Read blocks until data arrives; each chunk is appended and every waiter is
				// woken. The loop ends when Read returns 0 or throws, and the exception ends the
				// thread without a message.
				while((letti = ((FileStream)stream).Read(buffer, 0, buffer.Length)) > 0)
				{
					lock(risposta_plotter)
					{
						risposta_plotter.Append(ascii_enc.GetString(buffer, 0, letti));
						Monitor.PulseAll(risposta_plotter);
					}
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Sends a command and, with a terminator, waits for the answer ending with it (a second
		/// unless told otherwise); null when none arrives.
		/// </summary>
		private string ScambiaPlotter(string comando, char terminatore, int timeout_ms = 1000)
		{
			lock(risposta_plotter)
			{
				// Clearing under the lock before sending drops leftover bytes, so the text checked
				// below is the reply to this command.
				risposta_plotter.Length = 0;
				// comando.Length works as the byte count because ASCII gives one byte per
				// character.
				plotterStream.Write(ascii_enc.GetBytes(comando), 0, comando.Length);
				plotterStream.Flush();
				// With '\0' nothing is awaited and "" comes back at once, as for the move sent by
				// CaricaLavoroDmtx.
				if(terminatore == '\0') return "";
				int start = clock();
				while(risposta_plotter.ToString().IndexOf(terminatore) < 0)
				{
					// The remaining time is worked out afresh each round, so the total wait stays
					// within timeout_ms: with 1000 and a wake-up at 300 ms without the terminator,
					// it waits at most 700 more.
					int rimasto = timeout_ms - (clock() - start);
					if(rimasto <= 0) return null;
					// Wait releases the lock so the reader can append, and takes it back before
					// the check runs again.
					Monitor.Wait(risposta_plotter, rimasto);
				}
				// Returns everything received, the terminator included, along with any bytes that
				// followed it.
				return risposta_plotter.ToString();
			}
		}

		/// <summary>
		/// ESC ENQ: the plotter's status digit (0 ready, 1 busy, 4 media lever up), -1 without an
		/// answer.
		/// </summary>
		private int OttieniPlotterStatus()
		{
			// Lets callers tell "no answer" from a reply without a digit, since both return -1.
			risposta_non_ricevuta = false;
			string risposta = null;
			try
			{
				risposta = ScambiaPlotter("\x1b\x05", '\x03');
			}
			catch(Exception ex)
			{
				WriteLog("PLOTTER STATUS: " + ex.GetType() + "\r\n" + ex.Message);
			}
			if(risposta == null)
			{
				risposta_non_ricevuta = true;
				return -1;
			}
			foreach(char c in risposta)
			{
				// The first character the check accepts gives the status; for '4' this is 4.
				if(controlla_se_è_un_numero((SByte)c)) return c - '0';
			}
			return -1;
		}

		private void ChiudiComunicazioni()
		{
			try
			{
				// Runs before each exit and when the form closes; if closing the serial port
				// throws, the plotter stream stays open and only the log records it.
				if(serialPort1.IsOpen) serialPort1.Close();
				if(plotterStream != null) plotterStream.Close();
			}
			catch(Exception ex)
			{
				WriteLog("COULD NOT CLOSE THE COMMUNICATIONS: " + ex.GetType() + "\r\n" + ex.Message);
			}
		}

		/// <summary>
		/// Sends a feeder command and waits for its reply line; "" without one.
		/// </summary>
		private string ComandoFeeder(string comando, int timeout_ms)
		{
			// Cleared before sending, so only this command's reply is gathered.
			stringa_letta = "";
			serialPort1.Write(comando + "\r");
			int start = clock();
			do
			{
				// Mono raises no DataReceived event on Linux: waiting bytes are handed on here.
				if(serialPort1.BytesToRead > 0) serialPort1_DataReceived(serialPort1, null);
				// Polls every 10 ms until a carriage return arrives and returns the trimmed line,
				// e.g. "13\r\n" gives "13"; after timeout_ms without one it returns "".
				if(stringa_letta.Contains("\r")) return stringa_letta.Trim();
				Sleep(10);
			}
			while(clock() - start < timeout_ms);
			return "";
		}

		private string OttieniVersioneFeeder()
		{
			try
			{
				// Any exception, such as a port that isn't open, is logged and turns into "",
				// which Connetti then rejects.
				return ComandoFeeder("V", 1000);
			}
			catch(Exception ex)
			{
				WriteLog("FEEDER VERSION: " + ex.GetType() + "\r\n" + ex.Message);
				return "";
			}
		}

		private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// The lock guards the append, because the event can run on the port's own thread while
			// ComandoFeeder calls this method directly.
			lock(serialPort1)
			{
				stringa_letta += serialPort1.ReadExisting();
			}
		}

		private void Sleep(int ms)
		{
			Thread.Sleep(ms);
		}

		private int clock()
		{
			// TickCount wraps around after about 24.9 days, but differences such as clock() -
			// start stay right, since int subtraction wraps the same way.
			return Environment.TickCount;
		}

		private void StatusTxtProcessor(string text)
		{
			// Can be called from worker threads; Invoke moves the call to the UI thread and waits
			// until the label is set.
			if(lblStatus.InvokeRequired)
			{
				lblStatus.Invoke(new Action<string>(StatusTxtProcessor), text);
			}
			else
			{
				lblStatus.Text = text;
			}
		}
		#endregion

		#region "Languages"
		/// <summary>
		/// Each element of the chosen language names a string field or a control (of this form or
		/// of its dialogs, or the dialog itself) and gives its text; a combo box takes its items
		/// separated by '|'.
		/// </summary>
		private void ImpostaLingua()
		{
			try
			{
				LanguagesXml.Load(path_LanguagesXml);
				// "selected" is an index both into the language elements and into the menu items.
				lingua_selezionata = Convert.ToInt32(LanguagesXml.DocumentElement.GetAttribute("selected"));
				for(int i = 0; i < languageToolStripMenuItem.DropDownItems.Count; i++)
				{
					((ToolStripMenuItem)languageToolStripMenuItem.DropDownItems[i]).Checked = (i == lingua_selezionata);
				}
				object[] destinatari = { this, objSettingsForm, objEditSizesForm, objSplashForm, objWorkingGuideForm, objSaveNewDefaultSetForm, objReportForm };
				// Each entry is tried on every target, so a name found in several forms sets all
				// of them; string fields come first, then combos, other controls, menu items and
				// finally a form's own Name for its title.
				foreach(XmlNode voce in LanguagesXml.DocumentElement.SelectNodes("*")[lingua_selezionata].SelectNodes("*"))
				{
					foreach(object d in destinatari)
					{
						FieldInfo campo = d.GetType().GetField(voce.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
						object valore = (campo == null) ? null : campo.GetValue(d);
						if(campo != null && campo.FieldType == typeof(string)) campo.SetValue(d, voce.InnerText);
						else if(valore is ComboBox) ImpostaVoci((ComboBox)valore, voce.InnerText.Split('|'));
						else if(valore is Control) ((Control)valore).Text = voce.InnerText;
						else if(valore is ToolStripItem) ((ToolStripItem)valore).Text = voce.InnerText;
						else if(((Form)d).Name == voce.Name) ((Form)d).Text = voce.InnerText;
					}
				}
				AggiornaTitolo();
			}
			catch(Exception ex)
			{
				// A missing file or an index beyond the languages lands here, and the entries not
				// yet applied keep their old text.
				string errorText = "COULD NOT SET THE LANGUAGE: " + ex.GetType() + "\r\n" + ex.Message;
				WriteLog(errorText);
				MessageBox.Show(errorText, "ERROR");
			}
		}

		private void ImpostaVoci(ComboBox cmb, string[] voci)
		{
			int indice = cmb.SelectedIndex;
			cmb.Items.Clear();
			cmb.Items.AddRange(voci);
			// Keeps the selection across the new items, so index 2 stays 2; a list shorter than
			// that makes the setter throw, which the caller's catch reports.
			cmb.SelectedIndex = indice;
		}

		private void languageToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				LanguagesXml.Load(path_LanguagesXml);
				// Stores the clicked item's position; ImpostaLingua runs even if saving failed,
				// and then it applies the old choice again.
				LanguagesXml.DocumentElement.SetAttribute("selected", Convert.ToString(languageToolStripMenuItem.DropDownItems.IndexOf(e.ClickedItem)));
				LanguagesXml.Save(path_LanguagesXml);
			}
			catch(Exception ex)
			{
				MessageBox.Show("COULD NOT SAVE THE LANGUAGE: " + ex.GetType() + "\r\n" + ex.Message, "ERROR");
			}
			ImpostaLingua();
		}
		#endregion

		#region "Plotter name"
		private void AggiornaTitolo()
		{
			// For example, "Gemini", "Left" and "A1" give "Gemini - Left - SN: A1", and without a
			// name "Gemini - SN: A1".
			this.Text = titolo_String + " - " + (PlotterName != "" ? PlotterName + " - " : "") + "SN: " + PlotterSN;
		}

		/// <summary>
		/// About once a second: the unit's name in Data\GeminiNames.txt ("serial,name"), reported
		/// when it changed.
		/// </summary>
		private void bwCheckPlotterName_DoWork(object sender, DoWorkEventArgs e)
		{
			Sleep(1000);
			string nomeTrovato = "";
			try
			{
				if(File.Exists(path_DevicesNames))
				{
					foreach(string riga in File.ReadAllLines(path_DevicesNames))
					{
						// The last matching line wins; if there is no file or no line, the result
						// is "" and a name already shown is cleared.
						if(riga.StartsWith(PlotterSN + ",")) nomeTrovato = riga.Substring(PlotterSN.Length + 1);
					}
				}
			}
			catch(Exception)
			{
				// A read error skips this round without reporting anything.
				return;
			}
			if(nomeTrovato != PlotterName) bwCheckPlotterName.ReportProgress(0, nomeTrovato);
		}

		private void bwCheckPlotterName_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// ProgressChanged runs on the UI thread, so the title can be set here.
			PlotterName = (string)e.UserState;
			AggiornaTitolo();
		}

		private void bwCheckPlotterName_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Each run restarts the next one until the form is disposed or FormClosing has asked
			// for cancellation.
			if(!IsDisposed && !bwCheckPlotterName.CancellationPending) bwCheckPlotterName.RunWorkerAsync();
		}
		#endregion

		#region "Config"
		/// <summary>
		/// Names of public SettingsForm fields, read and written by reflection; a name that doesn't
		/// match a public field exactly makes GetField return null. Elements are written to
		/// Config.xml in this order.
		/// </summary>
		private static readonly string[] ValoriConfig = { "DeltaX_int", "DeltaY_int", "blackmark_const", "blackmark_const_Y",
			"distortion_found_X", "distortion_found_Y", "overcut_start_length", "overcut_end_length", "cutting_rotation",
			"tool_up_speed", "dmtx_sheet_advm_const", "cbEnableDistortionFixer", "cbEnableOvercut", "cbExtendedArea",
			"cbInternalMarks", "cbDatamatrix", "cbReverseCutOrder", "cbVerticalStartPoint", "cmbCurveApprox",
			"cmbFeederAdvancement", "nudFeederAdvancement" };

		/// <summary>
		/// Reads Data\Config.xml; without it, the form's initial values are both the current and
		/// the default set.
		/// </summary>
		private void CaricaConfig()
		{
			try
			{
				ConfigXml.Load(path_Config);
			}
			catch(Exception)
			{
				// Without a readable file, both sets are built from the form's starting values;
				// nothing is written to disk until SalvaConfig runs.
				ConfigXml.LoadXml("<Config><Current/><Default/></Config>");
				ScriviSettings(ConfigXml.DocumentElement["Current"]);
				ScriviSettings(ConfigXml.DocumentElement["Default"]);
			}
			LeggiSettings(ConfigXml.DocumentElement["Current"]);
		}

		/// <summary>
		/// Writes the settings into one set of Config.xml, "Current" or "Default", and saves it.
		/// </summary>
		private void SalvaConfig(string insieme)
		{
			try
			{
				// insieme must be "Current" or "Default"; any other name gives a null element, and
				// the exception is shown here.
				ScriviSettings(ConfigXml.DocumentElement[insieme]);
				ConfigXml.Save(path_Config);
			}
			catch(Exception ex)
			{
				MessageBox.Show("COULD NOT SAVE THE SETTINGS: " + ex.GetType() + "\r\n" + ex.Message, "ERROR");
			}
		}

		private void ScriviSettings(XmlElement nodo)
		{
			// Clears the set and rebuilds it with one element per ValoriConfig name.
			nodo.RemoveAll();
			foreach(string nome_valore in ValoriConfig)
			{
				object valore = typeof(SettingsForm).GetField(nome_valore).GetValue(objSettingsForm);
				if(valore is CheckBox) valore = ((CheckBox)valore).Checked;
				else if(valore is ComboBox) valore = ((ComboBox)valore).SelectedIndex;
				else if(valore is NumericUpDown) valore = ((NumericUpDown)valore).Value;
				// Controls are stored as their state (checked flag, selected index, numeric
				// value). The invariant culture writes 0.5 as "0.5" even where the decimal
				// separator is a comma.
				nodo.AppendChild(ConfigXml.CreateElement(nome_valore)).InnerText = Convert.ToString(valore, CultureInfo.InvariantCulture);
			}
		}

		private void LeggiSettings(XmlElement nodo)
		{
			// Walks the elements the file holds, not ValoriConfig; an element naming no public
			// field, or a value a control rejects, throws out of this method.
			foreach(XmlNode voce in nodo.ChildNodes)
			{
				FieldInfo campo = typeof(SettingsForm).GetField(voce.Name);
				object valore = campo.GetValue(objSettingsForm);
				if(valore is CheckBox) ((CheckBox)valore).Checked = Convert.ToBoolean(voce.InnerText);
				else if(valore is ComboBox) ((ComboBox)valore).SelectedIndex = Convert.ToInt32(voce.InnerText);
				else if(valore is NumericUpDown) ((NumericUpDown)valore).Value = Convert.ToDecimal(voce.InnerText, CultureInfo.InvariantCulture);
				else campo.SetValue(objSettingsForm, Convert.ChangeType(voce.InnerText, campo.FieldType, CultureInfo.InvariantCulture));
			}
		}
		#endregion

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Asks a running cut job to stop, stops the name polling, saves the current set from
			// the fields and closes both links.
			if(bwCutJob.IsBusy) CancelCutJob = true;
			bwCheckPlotterName.CancelAsync();
			SalvaConfig("Current");
			ChiudiComunicazioni();
		}
	}
}
