using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace Gemini
{
	public partial class MainForm : Form
	{
		#region "Settings"
		private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			objSettingsForm.ShowDialog();
			if(objSettingsForm.save_settings)
			{
				SalvaConfig("Current");
			}
		}

		private void btnResetSettings_Click(object sender, EventArgs e)
		{
			LeggiSettings(ConfigXml.DocumentElement["Default"]);
			objSettingsForm.MostraValori();
			MessageBox.Show(MsgSettingsReset_String, objSettingsForm.btnResetSettings.Text);
		}

		private void btnSaveNewDefaultSet_Click(object sender, EventArgs e)
		{
			if(objSettingsForm.ControlloValoriSettings()) return;
			if(objSaveNewDefaultSetForm.ShowDialog() == DialogResult.OK)
			{
				// The values shown become the default set; the current set stays as last saved.
				objSettingsForm.LeggiValori();
				SalvaConfig("Default");
			}
		}

		private void cbDatamatrix_CheckedChanged(object sender, EventArgs e)
		{
			objSettingsForm.btnDmtxFolder.Enabled = objSettingsForm.cbDatamatrix.Checked;
			objSettingsForm.btnCheckCam.Enabled = objSettingsForm.cbDatamatrix.Checked;
			objSettingsForm.tbSheetAdvancementConst.Enabled = objSettingsForm.cbDatamatrix.Checked;
			// In datamatrix mode the codes name the jobs, so a series can start without opening one.
			if(objSettingsForm.cbDatamatrix.Checked) AbilitaControlli(1);
		}

		private void btnDmtxFolder_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start(PercorsoEsterno(path_DmtxFiles));
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.GetType() + "\r\n" + ex.Message, MsgError_String);
			}
		}

		/// <summary>
		/// Asks the server for a preview of the camera and opens it.
		/// </summary>
		private void btnCheckCam_Click(object sender, EventArgs e)
		{
			b_CheckCamPositioning = true;
			string anteprima = GetDmtxCode(current_cam_num);
			b_CheckCamPositioning = false;
			try
			{
				Process.Start(PercorsoEsterno(anteprima));
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.GetType() + "\r\n" + ex.Message, MsgError_String);
			}
		}

		/// <summary>
		/// With a sheet loaded, searches the marks and shows (measured - expected) in mm as the two
		/// constants.
		/// </summary>
		private void btnCheckBlackmarkConst_Click(object sender, EventArgs e)
		{
			if(!b_load_sheet)
			{
				MessageBox.Show(LoadSheet_String, objSettingsForm.btnCheckBlackmarkConst.Text);
				return;
			}
			ImpostaDistanzeCrocini();
			string[] misure = CercaCrocini(lunghezza_crocini, larghezza_crocini);
			if(misure == null)
			{
				MessageBox.Show(MsgBlackmarkNotFound_String, MsgError_String);
				return;
			}
			objSettingsForm.tbBlackmarkConst.Text = Convert.ToString((Convert.ToDouble(misure[1]) - lunghezza_crocini) / 40);
			objSettingsForm.tbBlackmarkConstY.Text = Convert.ToString((Convert.ToDouble(misure[2]) - larghezza_crocini) / 40);
		}
		#endregion

		#region "Datamatrix"
		/// <summary>
		/// The camera's kind and number (its place in the list of cameras present).
		/// </summary>
		private void TrovaCamera()
		{
			camera_hd_presente = false;
			camera_cinesi_presente = false;
			using(RegistryKey usbvideo = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\usbvideo\\Enum"))
			{
				int count = (usbvideo == null) ? 0 : Convert.ToInt32(usbvideo.GetValue("Count", 0));
				for(int i = 0; i < count; i++)
				{
					string instanceId = Convert.ToString(usbvideo.GetValue(i.ToString())).ToUpperInvariant();
					if(instanceId.Contains(camera_hd_vid))
					{
						camera_hd_presente = true;
						current_cam_num = i;
					}
					else if(instanceId.Contains(camera_cinesi_vid_pid_1) || instanceId.Contains(camera_cinesi_vid_pid_2))
					{
						camera_cinesi_presente = true;
						current_cam_num = i;
					}
				}
			}
		}

		/// <summary>
		/// Datamatrix mode: the sheet is moved by the advancement constant under the camera, its
		/// code names the PDF of the dmtx folder, which becomes the job; null when no code is read or
		/// it names no PDF there.
		/// </summary>
		private string CaricaLavoroDmtx()
		{
			ScambiaPlotter("PU" + (int)(objSettingsForm.dmtx_sheet_advm_const * 40) + ",0;", '\0');
			CheckIdle();
			string codice = GetDmtxCode(current_cam_num);
			if(codice == "none" || codice == "" || !File.Exists(path_DmtxFiles + "\\" + codice + ".pdf")) return null;
			nome = path_DmtxFiles + "\\" + codice + ".pdf";
			nome_senza_percorso = codice + ".pdf";
			PreparaDatiTaglio();
			return codice;
		}
		#endregion
	}
}
