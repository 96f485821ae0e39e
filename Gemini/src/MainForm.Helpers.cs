/*
 * Helpers for the main form: they keep a settings file for an external Dmtx server, start that
 * server and query it over TCP, wait on plotter status, rewrite plotter command text, turn form
 * controls into cut-job parameters, save sheet sizes as XML, write daily logs and switch groups of
 * controls on and off. CreateServerSettings appends any missing keys, and ReadServerSettings then
 * parses them into path_DmtxFiles, server_ip_String and server_port_String, which SendToDmtxServer
 * uses. GetDmtxCode builds the request text that SendToDmtxServer sends. CallProcessingCutJob
 * copies control values into shared fields, calls ImpostaDistanzeCrocini, sets controls through
 * DisabilitaControlli and AbilitaControlli, and then starts bwProcessingCutJob. UpdateSizeFile and
 * CreateSizes write and read the same XML layout.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Management;
using System.Globalization;
using System.Xml;

using System.Security.Cryptography;
using System.Security.Principal;
using System.Security.AccessControl;

namespace Gemini
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Makes sure the settings file holds all three keys. Existing entries are left alone and
		/// only the missing ones are appended with defaults, so a user-edited IP or port survives.
		/// </summary>
		private void CreateServerSettings()
		{
			bool isDmtx = false;
			bool isIp = false;
			bool isPort = false;
			
			if(System.IO.File.Exists(path_ServerSettings) == true)
			{
				try {
					StreamReader objReader = new StreamReader(path_ServerSettings);
					String sentence = objReader.ReadToEnd();
					// Each piece is tested with Contains, so the keys can appear in any order. A
					// key is counted as present even if its value is empty.
					string[] words = sentence.Split(new Char[] {'_'});
					
					foreach (string s in words) {
						if(s.Contains("DATAMATRIX FOLDER PATH"))
						{
							isDmtx = true;
						}
						else if(s.Contains("SERVER IP"))
						{
							isIp = true;
						}
						else if(s.Contains("SERVER PORT"))
						{
							isPort = true;
						}
					}
					
					objReader.Close();
				}
				catch(Exception ex)
				{
					MessageBox.Show("COULD NOT READ THE SERVER SETTINGS: " + ex.GetType() + "\r\n" + ex.Message);
				}
				
				// If the file is missing, all three flags stay false and every default is written.
				// If the read throws, only the flags set before the error decide what is appended.
				if(isDmtx && isIp && isPort)
				{
					return;
				}
			}
			
			try {
				// The second argument opens the file in append mode, so entries already in the
				// file stay and the new ones go at its end.
				StreamWriter objWriter = new System.IO.StreamWriter(path_ServerSettings, true);
									
				if(!isDmtx)
				{
					// Spaces are written as '%' because ReadServerSettings removes every space
					// from a value and only then turns '%' back into a space.
					string writeMe = "_DATAMATRIX FOLDER PATH: " + path_DmtxFiles.Replace(" ", "%");
					objWriter.WriteLine(writeMe);
				}
				
				if(!isIp)
				{
					objWriter.WriteLine("_SERVER IP: auto");
				}
				
				if(!isPort)
				{
					objWriter.WriteLine("_SERVER PORT: 3333");
				}
				
				objWriter.Close();
	      	}
			catch(Exception ex)
			{
				MessageBox.Show("COULD NOT SET THE SERVER SETTINGS: " + ex.GetType() + "\r\n" + ex.Message);
			}
		}
		
		/// <summary>
		/// Reads the "_KEY: value" entries, split only where a '_' starts a key, so a value may hold
		/// '_'. A key missing from the file leaves its field as it was.
		/// </summary>
		private void ReadServerSettings()
		{
			try {
				StreamReader objReader = new StreamReader(path_ServerSettings);
				String sentence = objReader.ReadToEnd();
				
				// The lookahead keeps each key name inside its piece. For example, "_SERVER IP:
				// auto\r\n_SERVER PORT: 3333" splits into "", "SERVER IP: auto\r\n" and "SERVER
				// PORT: 3333".
				string[] values = System.Text.RegularExpressions.Regex.Split(sentence, "_(?=DATAMATRIX FOLDER PATH|SERVER IP|SERVER PORT)");
				int cutOffset = 0;
	      		String value = "";
				foreach (string s in values) {
					// In a piece with no ':' (such as the empty leading piece), IndexOf returns
					// -1, so Remove(0, 0) keeps the whole piece. Such a piece matches no key and
					// is ignored.
					cutOffset = s.IndexOf(":");					
					value = s.Remove(0, cutOffset+1);
					// Spaces are removed before '%' is turned into a space, so a stored
					// "C:\My%Dir" comes back as "C:\My Dir" and the restored space is not stripped
					// again.
					value = value.Replace(" ", null);
					value = value.Replace("\r", null);
					value = value.Replace("\n", null);
					value = value.Replace("%", " ");
					
					if(s.Contains("DATAMATRIX FOLDER PATH"))
					{
						path_DmtxFiles = value;
					}
					else if(s.Contains("SERVER IP"))
					{
						server_ip_String = value;
					}
					else if(s.Contains("SERVER PORT"))
					{
						server_port_String = value;
					}
				}
				
				objReader.Close();
			}
      		catch(Exception ex)
			{
				MessageBox.Show("COULD NOT READ THE SERVER SETTINGS: " + ex.GetType() + "\r\n" + ex.Message);
			}
      	}
		
		/// <summary>
		/// Starts the server executable only when no process with nome_processo_Server exists. It
		/// then blocks the calling thread until the process appears and one more second has passed.
		/// </summary>
		private void CheckDmtxServer()
		{
			// check if process is running
			var process = ClassProcessi.GetProcessesByName(nome_processo_Server);
			if(process.Length<=0)
			{
				// Backslashes in the stored path are converted to the platform's separator before
				// launch.
				Process.Start(path_Server.Replace('\\', Path.DirectorySeparatorChar));
				
				if(ClassProcessi.GetProcessesByName(nome_processo_Server).Length <= 0)
				{
					// Polls every 100 ms. There is no limit on the wait, so this returns only once
					// the process is listed.
					do{
						Sleep(100);
					}
					while(ClassProcessi.GetProcessesByName(nome_processo_Server).Length <= 0);
				}
				
				// Wait some time to be sure the server is listening
				Sleep(1000);
			}
		}
		
		/// <summary>
		/// Sends one request and returns the reply text. It returns "none" if an exception was
		/// caught or the job was cancelled while waiting. Each call opens and closes its own
		/// connection after making sure the server process runs.
		/// </summary>
		private string SendToDmtxServer(string message)
		{
			Console.WriteLine("SendToDmtxServer: " + message);
			
			string responseData = "none";
			
			Socket socket = null;
			IPEndPoint remoteEP = null;
			byte[] receiveBytes = null;
			byte[] sendBytes = null;
			
			try
			{
				// check if the server is running and eventually open it
				CheckDmtxServer();
					
				socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				
				// Socket timeouts are in milliseconds, so a blocking send or receive gives up
				// after 3 seconds.
				socket.ReceiveTimeout = 3000;
				socket.SendTimeout = 3000;
				
				IPAddress ipAddress = null;
				// The setting "auto" means the loopback address. Any other text must parse as an
				// IP address, or the outer catch reports the error.
				if(server_ip_String == "auto")
				{
					ipAddress = IPAddress.Loopback;
				}
				else
				{
					ipAddress = IPAddress.Parse(server_ip_String);
				}
				
				int port = 0;
				try
				{
					port = Convert.ToInt32(server_port_String);
				}
				catch (Exception)
				{
					// A port that is not a valid integer is rethrown as a plain Exception with a
					// fixed message. That is the text shown by the outer catch.
					throw new Exception("port value not valid");
				}
				
				remoteEP = new IPEndPoint(ipAddress, port);
				
				socket.Connect(remoteEP);
				
				StatusTxtProcessor("Reading camera...");
				
				receiveBytes = new byte[256];
				int bytesReceived = 0;
				
				// Leftover bytes already waiting on the socket are read into the buffer once
				// before the request is sent, up to 256 bytes.
				if(socket.Available!=0) socket.Receive(receiveBytes);
				
				sendBytes = ascii_enc.GetBytes(message);
				
				socket.Send(sendBytes);
				
				// When the request carries PrevCamParam, no reply is read at all, and the fixed
				// PrevCamResp is returned instead.
				if(message.Contains(PrevCamParam))
				{
					responseData = PrevCamResp;
				}
				else
				{
					bytesReceived = 0;
					// Busy-waits until data arrives, cancellation is seen, or clock() has advanced
					// 10000 from the start. Only the first chunk read is kept, at most 256 bytes.
					int starttimer = clock();
					do{
						if(socket.Available!=0)
						{
							bytesReceived = socket.Receive(receiveBytes);
							// Shrinking the buffer to the received length makes the decode below
							// cover only real reply bytes.
							Array.Resize(ref receiveBytes, bytesReceived);
							break;
						}
						
						if(CancelCutJob)
						{
							Sleep(20);
							
							break;
						}
					}while(clock()-starttimer < 10000);
					
					if(!CancelCutJob)
					{
						// If the wait ends with no data, bytesReceived is 0 and the result is an
						// empty string rather than "none".
						responseData = utf8_enc.GetString(receiveBytes, 0, bytesReceived);
					}
				}
				
				socket.Close();

			}
			catch(Exception ex)
			{
				// Any failure in launch, connect, send or receive lands here. The socket is
				// closed, the error is shown and logged, and "none" is returned.
				if(socket != null) socket.Close();
				MessageBox.Show(ex.GetType() + "\r\n" + ex.Message);
				WriteLog("CM DMTX SEND REQUEST TO SERVER FAILED: " + ex.GetType() + "\r\n" + ex.Message);
			}
			
			return responseData;
		}
		
		/// <summary>
		/// Builds the camera read request and passes it to SendToDmtxServer. A negative camera
		/// number skips the server, pauses 20 ms and returns "none".
		/// </summary>
		private string GetDmtxCode(int f_cam_number)
		{
			string ResponseData = "none";
			
			if(f_cam_number < 0) {Sleep(20); return ResponseData;}
			
			// For camera 2 without HD the request is "READ CAM_2_640_480". With positioning
			// checked it becomes "READ CAM_2_640_480" + PrevCamParam + "(r)" or "(l)".
			string messageToServer = "READ CAM_" + f_cam_number + "_";
			
			if(camera_hd_presente)
			{
				messageToServer = messageToServer + "1280_720";
			}
			else
			{
				messageToServer = messageToServer + "640_480";
			}
			
			if(b_CheckCamPositioning)
			{
				// Adding PrevCamParam also makes SendToDmtxServer return PrevCamResp without
				// waiting for a reply.
				messageToServer = messageToServer + PrevCamParam;
				
				if(cbLoadToRight.Checked)
				{
					PrevOrientationParam = "(r)";
				}
				else
				{
					PrevOrientationParam = "(l)";
				}
				
				messageToServer = messageToServer + PrevOrientationParam;
			}
			
			// current_cam_num is updated before the request is sent, even if the request then
			// fails.
			current_cam_num = f_cam_number;
			
			ResponseData = SendToDmtxServer(messageToServer);
			
			return ResponseData;
		}
		
		/// <summary>
		/// Blocks while the status reads 4. Each round samples the status twice, 200 ms apart, and
		/// asks the user only if the second sample is still 4.
		/// </summary>
		private void CheckMediaLever()
		{
			if(OttieniPlotterStatus() == 4)	//plotter disengaged
			{
				do{
					uint checkwait= 2;
					int statusctrl;
					
					do{
						Sleep(200);
						statusctrl = OttieniPlotterStatus();
						checkwait--;
					}while(checkwait > 0);
					
					if(statusctrl == 4)
					{
						// Cancel closes the communications and ends the whole process with exit
						// code 1. Retry goes round the loop again.
						if(System.Windows.Forms.MessageBox.Show(MsgLoadMedia_String, MsgError_String, System.Windows.Forms.MessageBoxButtons.RetryCancel) == System.Windows.Forms.DialogResult.Cancel)
						{
							ChiudiComunicazioni();
							Environment.Exit(1);

							break;
						}
					}
				}
				while(OttieniPlotterStatus() == 4);
			}		
		}
		
		/// <summary>
		/// Spins at 20 ms intervals until OttieniPlotterStatus returns 0. It has no timeout.
		/// </summary>
		private void CheckIdle()
		{
			while( OttieniPlotterStatus() != 0 ){
				Sleep(20);
			}
		}
		
		/// <summary>
		/// Control.Invoke runs the worker on the form's UI thread and blocks the caller until it
		/// returns, so this can be called from a background thread.
		/// </summary>
		public string OttieniVersioneFeeder_Proc()
		{
			return (string)this.Invoke(new OttieniVersioneFeeder_Delegate(OttieniVersioneFeeder_Worker));
		}
		
		public string OttieniVersioneFeeder_Worker()
		{
			return OttieniVersioneFeeder();
		}
		
		/// <summary>
		/// Returns true only for values 48 to 57, the ASCII codes of '0' to '9'.
		/// </summary>
		public bool controlla_se_è_un_numero(SByte carattere)
		{
			bool risultato = false;
			
			switch(carattere)
			{
				case 48: risultato = true; break;
				case 49: risultato = true; break;
				case 50: risultato = true; break;
				case 51: risultato = true; break;
				case 52: risultato = true; break;
				case 53: risultato = true; break;
				case 54: risultato = true; break;
				case 55: risultato = true; break;
				case 56: risultato = true; break;
				case 57: risultato = true; break;
			}
			
			return risultato;
		}

		/// <summary>
		/// Scans the command text for "SP" followed by '1' or '6' and takes the text up to the next
		/// "SP" as one segment. If the segment has exactly three PU/PD commands and ends in ';',
		/// the first and third are compared. When their pen letters differ, the third is PD and
		/// both have the same coordinates, the third command text is removed from the space-free
		/// segment, which then replaces the original segment.
		/// </summary>
		public String ControlloDoppiePassate(String stringa_da_controllare)
		{
			int cont_interno;
			String sequenza_da_controllare;
			String sequenza_pulita;
			String sequenza_a_destra;
			String sequenza_a_sinistra;
			
			// The loop stops two characters before the end so that i+1 and i+2 stay inside the
			// string.
			for(int i=0;i<=stringa_da_controllare.Length-2-1;i++)
			{
				if(stringa_da_controllare[i]=='S' && stringa_da_controllare[i+1]=='P')
				{
					if(stringa_da_controllare[i+2]=='1' || stringa_da_controllare[i+2]=='6') //prima opzione = doppia passata libera 2/3
					{
						// Skips "SP", the option digit and the character after it, then starts
						// collecting from there.
						i=i+4;
						sequenza_da_controllare = "";
						
						while((stringa_da_controllare[i]!='S' || stringa_da_controllare[i+1]!='P') && i<stringa_da_controllare.Length-2)
						{
							sequenza_da_controllare = sequenza_da_controllare + stringa_da_controllare[i];
							i=i+1;
						}
						
						// Steps back one so the loop's i++ lands on the next "SP" instead of
						// passing it.
						i=i-1;
						
						cont_interno = 0;
						int conta_pd = 0; //serve per vedere quante PD ci sono in sequenza_da_controllare
	
						// PU and PD are counted on the raw segment. The last two characters are
						// never tested as a start.
						for(int c=0;c<=sequenza_da_controllare.Length-2-1;c++)
						{
							if(sequenza_da_controllare[c]=='P')
							{
								if(sequenza_da_controllare[c+1]=='U' || sequenza_da_controllare[c+1]=='D')
								{
									conta_pd = conta_pd + 1;
								}
							}
						}
						
						// The spaces and CRLF removed here also disappear from the output, but
						// only when the replacement below runs.
						sequenza_pulita = sequenza_da_controllare.Replace(" ",null);
						sequenza_pulita = sequenza_pulita.Replace("\r\n",null);
						
						if(conta_pd==3 && sequenza_pulita[sequenza_pulita.Length-1]==';')
						{
							cont_interno=0;
							
							for(int d=0;d<=sequenza_pulita.Length-2-1;d++)
							{
								if(sequenza_pulita[d]=='P')
								{
									if(sequenza_pulita[d+1]=='U' || sequenza_pulita[d+1]=='D')
									{
										// Copies the current command up to its ';', skips the next
										// command, then copies the one after it. This pairs the
										// first and third commands.
										sequenza_a_destra = "";
										if(sequenza_pulita[d]!=';') while(d<sequenza_pulita.Length) {sequenza_a_destra = sequenza_a_destra + sequenza_pulita[d]; d=d+1; if(sequenza_pulita[d]==';') break;}
										d = d + 1;
										if(sequenza_pulita[d]!=';') while(d<sequenza_pulita.Length) {d=d+1; if(sequenza_pulita[d]==';') break;}
										d = d + 1;
										sequenza_a_sinistra = "";
										if(sequenza_pulita[d]!=';') while(d<sequenza_pulita.Length) {sequenza_a_sinistra = sequenza_a_sinistra + sequenza_pulita[d]; d=d+1; if(sequenza_pulita[d]==';') break;}
										
										// Index 1 holds the letter after 'P'. The coordinates
										// start at index 2.
										bool penne_diverse = sequenza_a_destra[1] != sequenza_a_sinistra[1];
										bool seconda_pd = sequenza_a_sinistra[1] == 'D';

										String coordinate_a_destra = "";
										String coordinate_a_sinistra = "";
										for(int k=2 ; k<=sequenza_a_destra.Length-1 ; k++)
										{									
											coordinate_a_destra = coordinate_a_destra + sequenza_a_destra[k];								
										}
										
										for(int e=2 ; e<=sequenza_a_sinistra.Length-1 ; e++)
										{									
											coordinate_a_sinistra = coordinate_a_sinistra + sequenza_a_sinistra[e];								
										}
										
										bool coordinate_uguali = coordinate_a_destra == coordinate_a_sinistra;

										if(penne_diverse && seconda_pd && coordinate_uguali)
										{
											// Example: "PU10,20;PD30,40;PD10,20;" becomes
											// "PU10,20;PD30,40;;". Replace removes every
											// occurrence of that command text and leaves its ';'
											// in place.
											sequenza_pulita = sequenza_pulita.Replace(sequenza_a_sinistra, null);
											// Re-bases i on the new, shorter segment so scanning
											// goes on after the replaced text.
											cont_interno = i - sequenza_da_controllare.Length;
											i = sequenza_pulita.Length+cont_interno;
											stringa_da_controllare = stringa_da_controllare.Replace(sequenza_da_controllare, sequenza_pulita);
										}
									}
								}
							}
						}
					}
				}
			}
			
			return stringa_da_controllare;
		}

		/// <summary>
		/// Works out the two mark distances from the selected sheet size. It subtracts margins that
		/// depend on the plotter model and settings, then multiplies by 40. For example, width 210
		/// and length 297 in the first margin case give (210-16)*40 = 7760 and (297-35)*40 = 10480.
		/// </summary>
		public void ImpostaDistanzeCrocini()
		{			
			// On the CE7000_60, size entry 1 is used with width and length swapped. The values are
			// truncated to int before the margins are subtracted.
			if(cmbStandardSheetSize.SelectedIndex == 1 && PlotterCE7000_60)
			{
				larghezza_crocini = (int)objEditSizesForm.SheetsSizes_List[cmbStandardSheetSize.SelectedIndex].Length;
				lunghezza_crocini = (int)objEditSizesForm.SheetsSizes_List[cmbStandardSheetSize.SelectedIndex].Width;
			}
			else
			{
				larghezza_crocini = (int)objEditSizesForm.SheetsSizes_List[cmbStandardSheetSize.SelectedIndex].Width;
				lunghezza_crocini = (int)objEditSizesForm.SheetsSizes_List[cmbStandardSheetSize.SelectedIndex].Length;
			}
			
			// The smaller 16/35 margin applies only when none of the three listed plotters is
			// flagged and internal marks are off. Otherwise the extended-area option picks 16/40
			// or 30/54.
			if(!PlotterCE8000_40 && !PlotterCE7000_40 && !PlotterCE7000_60 && objSettingsForm.cbInternalMarks.Checked == false)
			{
				larghezza_crocini = larghezza_crocini - 16; 
				lunghezza_crocini = lunghezza_crocini - 35;
			}
			else
			{
				if(objSettingsForm.cbExtendedArea.Checked)
				{
					larghezza_crocini = larghezza_crocini - 16; 
					lunghezza_crocini = lunghezza_crocini - 40;
				}
				else
				{
					larghezza_crocini = larghezza_crocini - 30;
					lunghezza_crocini = lunghezza_crocini - 54;
				}
			}
			
			
			larghezza_crocini = larghezza_crocini * 40;
			lunghezza_crocini = lunghezza_crocini * 40;
		}

		/// <summary>
		/// Runs only when ControlloSettaggiTaglio returns false. It copies every control value the
		/// background job needs into fields before RunWorkerAsync, and a non-numeric text box
		/// throws out of here before the worker starts.
		/// </summary>
		public void CallProcessingCutJob()
		{
			if(!(ControlloSettaggiTaglio(SerieDiTagli)))
			{
				SalvaAllineamenti = true;
				
				modalità_mark = cmbMarkMode.SelectedIndex;
				
				ImpostaDistanzeCrocini();
				
				modalità_special_color = cmbSpecialLineType.SelectedIndex;
				numero_parallele = cmbSpecialMultiple.SelectedIndex + 1;
				numero_passate_aggiuntive = cmbTagPasses.SelectedIndex;
				
				SpecialCutLength_int = (int)(Convert.ToDouble(tbSpecialCutLength.Text)*40);
				SpecialSpaceLength_int = (int)(Convert.ToDouble(tbSpecialSpaceLength.Text)*40);
				
				if(objSettingsForm.cmbCurveApprox.SelectedIndex == 0)
				{
					approssimazione_curva = "0.01";
				}
				else if(objSettingsForm.cmbCurveApprox.SelectedIndex == 1)
				{
					approssimazione_curva = "0.10";
				}
				else if(objSettingsForm.cmbCurveApprox.SelectedIndex == 2)
				{
					approssimazione_curva = "0.17";
				}
				else
				{
					// Any other index, including -1 when nothing is selected, falls back to
					// "0.20".
					approssimazione_curva = "0.20";
				}
				
				if(nome_senza_percorso != " " && SerieDiTagli) {SalvaSettaggiTaglio();}
				
				// Example: DeltaX_int 700 plus text "5" gives 700 + 200 = 900, which is clamped to
				// 800. With load-to-right checked it becomes -800.
				OffsetX = (Int32) (objSettingsForm.DeltaX_int + (Convert.ToDouble(tbOffsetX.Text)*40));
				OffsetY = (Int32) (objSettingsForm.DeltaY_int + (Convert.ToDouble(tbOffsetY.Text)*40));
				
				if (OffsetX > 800) {OffsetX = 800;}
				if (OffsetX < -800) {OffsetX = -800;}
				if (OffsetY > 800) {OffsetY = 800;}
				if (OffsetY < -800) {OffsetY = -800;}
				
				if (cbLoadToRight.Checked)
				{
					OffsetX = -OffsetX;
					OffsetY = -OffsetY;
				}
				
				if(SerieDiTagli)
				{				
					if (cbLoadToRight.Checked)
					{
						// In series mode the clamped offset (with its sign undone for
						// load-to-right) is stored back as the delta, and the text boxes are reset
						// to 0. The next job then starts from the stored value.
						objSettingsForm.DeltaX_int = -OffsetX;
						objSettingsForm.DeltaY_int = -OffsetY;
					}
					else
					{
						objSettingsForm.DeltaX_int = OffsetX;
						objSettingsForm.DeltaY_int = OffsetY;
					}
					
					tbOffsetX.Text = "0";
					tbOffsetY.Text = "0";
				}
				
				TagCutLength_int = (int)(Convert.ToDouble(tbTagCutLength.Text)*40);
				TagSpaceLength_int = (int)(Convert.ToDouble(tbTagSpaceLength.Text)*40);
				
				if(SerieDiTagli && cbDeterminedCutsONOFF.Checked)
				{
					TagliDaEseguire = Convert.ToInt32(tbDeterminedCutsToDo.Text);
				}
				
				// Code 2 disables the bulk controls and then enables pause and stop. Code 0
				// disables pause and the bulk controls and then enables only stop.
				if(SerieDiTagli)
				{
					DisabilitaControlli(2);
					AbilitaControlli(2);
				}
				else
				{
					DisabilitaControlli(0);
					AbilitaControlli(0);
				}

				lblStatus.Text = Processing_String;
				
				// RunWorkerAsync throws InvalidOperationException if the worker is already busy.
				bwProcessingCutJob.RunWorkerAsync();
			}
		}


		/// <summary>
		/// Firmware version 13 and up takes the numeric value directly. Older versions map combo
		/// index 0 to 4 onto 1, 26, 51, 77 or 127, and any other index keeps 1.
		/// </summary>
		public int GetFeederAdvancement()
		{
			int cambiaposizione = 1;
			
			if(val_versione_feeder >= 13)
			{
				cambiaposizione = (int) objSettingsForm.nudFeederAdvancement.Value;
			}
			else
			{
				switch(objSettingsForm.cmbFeederAdvancement.SelectedIndex)
				{
					case 0: cambiaposizione = 1; break;
					case 1: cambiaposizione = 26; break;
					case 2: cambiaposizione = 51; break;
					case 3: cambiaposizione = 77; break;
					case 4: cambiaposizione = 127; break;
				}			
			}
			
			return cambiaposizione;
		}

		/// <summary>
		/// Takes the first line of the file, removes the "READ WRITE PATH:" label and trims spaces.
		/// Any value other than DEFAULT (in any case) replaces path_HOME inside each listed path.
		/// </summary>
		public void SetReadWritePath()
		{
			try
			{
				StreamReader objReader = new StreamReader(path_ReadWritePath);
				// An empty file makes ReadLine return null, so the Replace below throws and the
				// error is logged and shown.
				path_CUSTOM_HOME = objReader.ReadLine();
				path_CUSTOM_HOME = path_CUSTOM_HOME.Replace("READ WRITE PATH:", String.Empty);
				path_CUSTOM_HOME = path_CUSTOM_HOME.Trim(new Char[] {' '});
				objReader.Close();
				
				if(path_CUSTOM_HOME.ToUpperInvariant() != "DEFAULT")
				{
					// String.Replace swaps every occurrence of path_HOME, not only a leading one.
					// Settings and log paths used before this call still point under path_HOME.
					path_DATA = path_DATA.Replace(path_HOME, path_CUSTOM_HOME);
					path_REPORT = path_REPORT.Replace(path_HOME, path_CUSTOM_HOME);
					
					path_InstallRelease = path_InstallRelease.Replace(path_HOME, path_CUSTOM_HOME);
					path_ServerSettings = path_ServerSettings.Replace(path_HOME, path_CUSTOM_HOME);
					
					path_DmtxFiles = path_DmtxFiles.Replace(path_HOME, path_CUSTOM_HOME);
					
				    LogPath = LogPath.Replace(path_HOME, path_CUSTOM_HOME);
				    			    
				    path_JobLibraries = path_JobLibraries.Replace(path_HOME, path_CUSTOM_HOME);
				}
			}
			catch(Exception ex)
			{
				string errorText = "COULD NOT SET READ WRITE PATH: " + ex.GetType() + "\r\n" + ex.Message;
				WriteLog(errorText);
				MessageBox.Show(errorText);
			}
		}
		
		/// <summary>
		/// Writes the whole size list, replacing the file. The layout is the declaration, a
		/// SizeData root and one Size0, Size1, … element per entry, each holding Name, Width and
		/// Length in that order.
		/// </summary>
		public void UpdateSizeFile()
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				
				XmlNode docNode = doc.CreateXmlDeclaration("1.0", "", "");
                
                doc.AppendChild(docNode);
                
				XmlNode parentnode = doc.CreateNode("element", "SizeData", "");

	      		for(int i=0; i<objEditSizesForm.SheetsSizes_List.Count; i++)
				{
					XmlNode childnode = doc.CreateNode("element", "Size"+i, "");
					
					XmlNode node2add = doc.CreateElement("Name");
					node2add.InnerText = Convert.ToString(objEditSizesForm.SheetsSizes_List[i].Name);
					childnode.AppendChild(node2add);
													
		      		node2add = doc.CreateElement("Width");
					// Convert.ToString formats with the current culture, so the decimal separator
					// may be a comma. CreateSizes accepts either separator.
					node2add.InnerText = Convert.ToString(objEditSizesForm.SheetsSizes_List[i].Width);
					childnode.AppendChild(node2add);
					
		      		node2add = doc.CreateElement("Length");
					node2add.InnerText = Convert.ToString(objEditSizesForm.SheetsSizes_List[i].Length);
					childnode.AppendChild(node2add);

					parentnode.AppendChild(childnode);

				}
				
				doc.AppendChild(parentnode);
	  			doc.Save(path_SheetsSizes);
	  		}
			catch(Exception codeEx)
			{
				MessageBox.Show("COULD NOT UPDATE SAVED SHEET SIZE: " + codeEx.GetType() + "\r\n" + codeEx.Message, "ERROR");
			}
		}
		
		/// <summary>
		/// Reads the file written by UpdateSizeFile. Load errors propagate to the caller, while an
		/// entry that fails to parse is skipped.
		/// </summary>
		public List<ClassSizes> CreateSizes()
		{
			List<ClassSizes> SizesList_temp = new List<ClassSizes>();
			
			XmlDocument Doc = new XmlDocument();
			Doc.Load(path_SheetsSizes);

      		// LastChild is the SizeData root because the XML declaration comes first.
      		foreach (XmlNode node in Doc.LastChild.ChildNodes)
		    {			
      			try
      			{
					ClassSizes TmpPickSizes = new ClassSizes();
					
					// Child elements are read by position (Name, Width, Length), not by name.
					// Underscores in names are turned into spaces.
					TmpPickSizes.Name = node.ChildNodes[0].InnerText.Replace("_"," ");
					
					string w = node.ChildNodes[1].InnerText;
					string l = node.ChildNodes[2].InnerText;
					
					if(numeri_decimali_con_virgola)
					{
						if(w.Contains("."))
						{
							w = w.Replace(".",",");
						}
					
						if(l.Contains("."))
						{
							l = l.Replace(".",",");
						}
					}
					else
					{
						if(w.Contains(","))
						{
							w = w.Replace(",",".");
						}
						
						if(l.Contains(","))
						{
							l = l.Replace(",",".");
						}
					}
					
					TmpPickSizes.Width = Convert.ToDouble(w);
					TmpPickSizes.Length = Convert.ToDouble(l);
					
					SizesList_temp.Add(TmpPickSizes);
      			}
      			catch(Exception)
				{
				}
		    }
    		
      		return SizesList_temp;
		}
		
		public void SetCmbStandardSheetSize()
		{
			// Rebuilds the items in list order, so SelectedIndex can be used directly as an index
			// into SheetsSizes_List.
			cmbStandardSheetSize.Items.Clear();
	      	foreach (ClassSizes element in objEditSizesForm.SheetsSizes_List)
		    {	      		
	      		cmbStandardSheetSize.Items.Add(element.Name);
		    }
		}
		
		/// <summary>
		/// Appends an entry with a timestamp header and a separator line. It goes to one file per
		/// day, named LogPath plus the formatted date plus ".txt". A failure shows a message box
		/// instead of logging.
		/// </summary>
		public void WriteLog(string f_LogText)
		{
			try
			{
				string newLine = "\r\n";
				
				var day = DateTime.Now;
				f_LogText = "LOG CM " + day.ToString(CURRENT_DATE_AND_HOUR_PATTERN) + newLine + f_LogText + newLine + "========================================================";
				
				day = DateTime.Now;
				string path = LogPath + day.ToString(CURRENT_DATE_PATTERN) + ".txt";
				
				StreamWriter objWriter = new StreamWriter(path, true);
				objWriter.WriteLine(f_LogText);
				objWriter.Close();
				
				objWriter.Dispose();
			}
			catch(Exception ex)
			{
				MessageBox.Show("COULD NOT WRITE LOG: " + ex.GetType() + "\r\n" + ex.Message, "ERROR");
			}
		}
		
		/// <summary>
		/// Returns the culture's short date pattern with '/' replaced by '-'. For example,
		/// "M/d/yyyy" becomes "M-d-yyyy". If anything throws, it returns "dd-MM-yyyy".
		/// </summary>
		public string GetDatePattern()
		{
			string datePattern = "";
			try
			{
				datePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
				datePattern = datePattern.Replace("/", "-");
			}
			catch(Exception ex)
			{
				datePattern = "dd-MM-yyyy";
				MessageBox.Show("COULD NOT GET DATE PATTERN: " + ex.GetType() + "\r\n" + ex.Message, "ERROR");
			}
			
			return datePattern;
		}
		
		/// <summary>
		/// Code 2 enables pause and stop, and code 0 enables only stop. Codes 1 and 3 enable the
		/// full set, and any other code changes nothing.
		/// </summary>
		public void AbilitaControlli(short codice_operazione)
		{
			if(codice_operazione == 2)
			{
				btnPauseResume.Enabled = true;
			}
			if(codice_operazione == 0 || codice_operazione == 2)
			{
				btnStopCutJob.Enabled = true;
				return;
			}
			if(codice_operazione != 1 && codice_operazione != 3)
			{
				return;
			}
			
			tsmAdvanced.Enabled = true;
			// With cbDatamatrix checked, btnOpen and the determined-cuts controls are left as they
			// are.
			if(!objSettingsForm.cbDatamatrix.Checked) btnOpen.Enabled = true;
			
			btnStart.Enabled = true;
			btnCutTest.Enabled = true;
			
			tabTag.Enabled = true;
			
			tbOffsetX.Enabled = true;
			btnOffsetXPlus.Enabled = true;
			btnOffsetXMinus.Enabled = true;
			tbOffsetY.Enabled = true;
			btnOffsetYPlus.Enabled = true;
			btnOffsetYMinus.Enabled = true;
			
			if(!objSettingsForm.cbDatamatrix.Checked){
				cbDeterminedCutsONOFF.Enabled = true;
				tbDeterminedCutsToDo.Enabled = true;
			}
			
			cbInfiniteCutsONOFF.Enabled = true;
			cmbMarkMode.Enabled = true;
			
			btnImportLibrary.Enabled = true;
			btnExportLibrary.Enabled = true;
	
			cmbStandardSheetSize.Enabled = true;
			
			btnAddSizes.Enabled = true;
			// Only entries after index 7 enable the remove button.
			if(cmbStandardSheetSize.SelectedIndex > 7) {btnRemoveSizes.Enabled = true;}
			
			tbCustomWidth.Enabled = true;
			tbCustomLength.Enabled = true;
			
			tabWorkingPerspective.Enabled = true;
			panelWorkingGuide.Enabled = true;
			
			tabWorkingMode.Enabled = true;
			btnLoadSheet.Enabled = true;
			
			btnAboutSheetAlignment.Enabled = true;
			
			if(!linee_magenta_presenti && !objSettingsForm.cbDatamatrix.Checked) // il word non è stato caricato o non ha le linee
			{
				tabSpecialColor.Enabled = false; // blocca la sezione
			}
			else
			{
				tabSpecialColor.Enabled = true; // abilita la sezione
			}
		}
		
		/// <summary>
		/// Code 0 disables pause and the full set, and code 1 disables only stop. Code 2 disables
		/// the full set, code 3 disables pause and stop, and code 4 disables the full set except
		/// btnLoadSheet. Other codes change nothing.
		/// </summary>
		public void DisabilitaControlli(short codice_operazione)
		{
			if(codice_operazione == 0 || codice_operazione == 3)
			{
				btnPauseResume.Enabled = false;
			}
			if(codice_operazione == 1 || codice_operazione == 3)
			{
				btnStopCutJob.Enabled = false;
				return;
			}
			if(codice_operazione != 0 && codice_operazione != 2 && codice_operazione != 4)
			{
				return;
			}
			
			tsmAdvanced.Enabled = false;
			btnOpen.Enabled = false;
			
			btnStart.Enabled = false;
			btnCutTest.Enabled = false;
			
			tabTag.Enabled = false;
		
			tbOffsetX.Enabled = false;
			btnOffsetXPlus.Enabled = false;
			btnOffsetXMinus.Enabled = false;
			tbOffsetY.Enabled = false;
			btnOffsetYPlus.Enabled = false;
			btnOffsetYMinus.Enabled = false;
			
			cbDeterminedCutsONOFF.Enabled = false;
			tbDeterminedCutsToDo.Enabled = false;
			
			cbInfiniteCutsONOFF.Enabled = false;
			cmbMarkMode.Enabled = false;
			
			btnImportLibrary.Enabled = false;
			btnExportLibrary.Enabled = false;
			
			cmbStandardSheetSize.Enabled = false;
			
			btnAddSizes.Enabled = false;
			if(cmbStandardSheetSize.SelectedIndex > 7) {btnRemoveSizes.Enabled = false;}
			
			tbCustomWidth.Enabled = false;
			tbCustomLength.Enabled = false;
			
			tabWorkingPerspective.Enabled = false;
			panelWorkingGuide.Enabled = false;
		
			tabWorkingMode.Enabled = false;
			if(codice_operazione != 4) btnLoadSheet.Enabled = false;
			
			btnAboutSheetAlignment.Enabled = false;
			
			tabSpecialColor.Enabled = false;
		}
		
		/// <summary>
		/// Always enables the tab and its force and speed boxes. The line type then picks which
		/// fields are editable: type 2 gets dash lengths and passes, type 0 gets multiple lines and
		/// spacing, and any other index gets only passes.
		/// </summary>
		public void AbilitaDisabilitaControlliMagenta()
		{
			tabSpecialColor.Enabled = true;
			
			tbSpecialForce.Enabled = true;
			tbSpecialSpeed.Enabled = true;
			
			if(cmbSpecialLineType.SelectedIndex == 2)
			{
				tbSpecialCutLength.Enabled = true;
			tbSpecialSpaceLength.Enabled = true;
			tbSpecialNumberOfPasses.Enabled = true;
			cmbSpecialMultiple.Enabled = false;
			tbSpecialSpacing.Enabled = false;
		}
			else if(cmbSpecialLineType.SelectedIndex == 0)
			{
				cmbSpecialMultiple.Enabled = true;
			tbSpecialSpacing.Enabled = true;
			tbSpecialCutLength.Enabled = false;
			tbSpecialSpaceLength.Enabled = false;
			tbSpecialNumberOfPasses.Enabled = false;
		}
		else
		{
			tbSpecialNumberOfPasses.Enabled = true;
			cmbSpecialMultiple.Enabled = false;
			tbSpecialSpacing.Enabled = false;
			tbSpecialCutLength.Enabled = false;
			tbSpecialSpaceLength.Enabled = false;
		}
		}
	}
}
