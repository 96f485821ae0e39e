/*
 * Tests the barcode reader and the camera server, and the manager's datamatrix series. Images are
 * made with ZXing, a registry entry declares a camera, the real server runs under mono, and later
 * a local socket plays the camera. Every server request is seen through its standard output,
 * collected on another thread. The finally block removes the registry key and the settings file,
 * so later tests see no camera and no server settings.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DmtxCam;
using Microsoft.Win32;
using Xunit;
using ZXing;

namespace Gemini.Tests
{
    /// <summary>
    /// The camera/barcode server and the manager's datamatrix mode (no camera: capture gives
    /// "none", decoding runs on images made here).
    /// </summary>
    public class DmtxTests
    {
        [Fact]
        public void ReadDmtxDecodesDataMatrixAndQrAndNothingElse()
        {
            Bitmap dataMatrix = new BarcodeWriter { Format = BarcodeFormat.DATA_MATRIX, Options = { Width = 200, Height = 200, Margin = 10 } }.Write("JOB-42");
            Bitmap qr = new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = { Width = 200, Height = 200 } }.Write("JOB-43");
            Bitmap code128 = new BarcodeWriter { Format = BarcodeFormat.CODE_128, Options = { Width = 300, Height = 100 } }.Write("JOB-44");
            // ReadDmtx returns the text of a DataMatrix or a QR code. A Code 128 barcode and a
            // blank image both give "none".
            Assert.Equal("JOB-42", ClassCam.ReadDmtx(dataMatrix));
            Assert.Equal("JOB-43", ClassCam.ReadDmtx(qr));
            Assert.Equal("none", ClassCam.ReadDmtx(code128));
            Assert.Equal("none", ClassCam.ReadDmtx(new Bitmap(640, 480)));
        }

        [Fact]
        public void ServerAnswersTheManagerAndTheDatamatrixSeriesCutsTheCodeNamedPdfsOnly()
        {
            // The folder name contains a space. The settings line below writes it with '%' in
            // place of the space.
            string folder = Path.Combine(Path.GetTempPath(), "gemini_dmtx folder");
            Directory.CreateDirectory(folder);
            File.Delete(Path.Combine(folder, "CamPreview.png"));
            File.WriteAllText(Path.Combine(Manager.Data, "ServerSettings.txt"), "_DATAMATRIX FOLDER PATH: " + folder.Replace(" ", "%") + "\r\n_SERVER IP: auto\r\n_SERVER PORT: 3391\r\n");
            // One video device under usbvideo makes the manager see a camera, so
            // camera_hd_presente is true.
            using (RegistryKey cameras = Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Services\\usbvideo\\Enum"))
            {
                cameras.SetValue("Count", 1, RegistryValueKind.DWord);
                cameras.SetValue("0", "USB\\VID_046D&PID_0825\\CAM1");
            }
            Process server = null;
            TcpListener camera = null;
            try
            {
                using (Manager m = new Manager("DMTX"))
                {
                    Started.EndSelectors();
                    ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Manager.Home, "DmtxServer.exe") + "\"");
                    psi.UseShellExecute = false;
                    psi.RedirectStandardOutput = true;
                    server = Process.Start(psi);
                    string output = "";
                    // The handler runs on another thread, so appending and the later reads share
                    // the psi object as their lock.
                    server.OutputDataReceived += (s, e) => { lock (psi) output += e.Data + "\n"; };
                    server.BeginOutputReadLine();
                    // Waits for the server to listen before the manager sends anything to port
                    // 3391.
                    Assert.True(m.Ui.WaitFor(() => output.Contains("listening on port 3391")));

                    Assert.True((bool)m.Ui.Get("camera_hd_presente"));
                    // With no camera attached, the server answers "none" to a 1280 by 720 read of
                    // camera 0.
                    Assert.Equal("none", m.Ui.Call("GetDmtxCode", 0));
                    Assert.Contains("REQUEST: READ CAM_0_1280_720\n", output);

                    m.Ui.Set("b_CheckCamPositioning", true);
                    m.Ui.Do(() => m.Ui.Control<CheckBox>("cbLoadToRight").Checked = true);
                    // With the positioning check and right-hand loading on, the call gives back
                    // PrevCamResp. The server gets a preview request marked "(r)" and writes
                    // CamPreview.png into the folder.
                    Assert.Equal(m.Ui.Get("PrevCamResp"), m.Ui.Call("GetDmtxCode", 0));
                    m.Ui.Set("b_CheckCamPositioning", false);
                    m.Ui.Do(() => m.Ui.Control<CheckBox>("cbLoadToRight").Checked = false);
                    Assert.True(m.Ui.WaitFor(() => File.Exists(Path.Combine(folder, "CamPreview.png")), 10));
                    Assert.Contains("REQUEST: READ CAM_0_1280_720_PREVIEW(r)\n", output);

                    m.Ui.Do(() =>
                    {
                        m.Settings.cbDatamatrix.Checked = true;
                        // A sheet advance constant of 12.5 becomes the 500-unit move "PU500,0;"
                        // found in the log: 12.5 × 40.
                        m.Settings.dmtx_sheet_advm_const = 12.5;
                        m.Ui.Control<TextBox>("tbSpecialForce").Text = "10";
                        m.Ui.Control<TextBox>("tbSpecialSpeed").Text = "300";
                        m.Ui.Control<TextBox>("tbSpecialSpacing").Text = "1";
                    });
                    Assert.True(m.Ui.Do(() => m.Ui.Control<Button>("btnStart").Enabled));
                    m.Ui.Click("btnStart");
                    m.WaitJob();
                    Assert.Equal("No code read: move the sheet under the camera", m.Ui.Do(() => m.Ui.Control<Label>("lblStatus").Text));
                    Assert.Contains("PU500,0;", m.Unit.Log());
                    Assert.DoesNotContain("PG;", m.Unit.Log());
                    // So far exactly three requests have reached the server: the plain read, the
                    // preview, and the one read of this series.
                    Assert.Equal(3, output.Split(new[] { "REQUEST" }, StringSplitOptions.None).Length - 1);

                    // A camera that reads a code naming a PDF of the folder, then one naming none.
                    File.Copy(Manager.MakePdf("gemini-dmtx.pdf"), Path.Combine(folder, "JOB-7.pdf"), true);
                    // A listener on 3392 plays the camera. Each connection gets one code, "JOB-7"
                    // and then "NO-PDF", and the manager is pointed at it through
                    // server_port_String.
                    camera = new TcpListener(IPAddress.Loopback, 3392);
                    camera.Start();
                    m.Ui.Set("server_port_String", "3392");
                    Thread answers = new Thread(() =>
                    {
                        foreach (string code in new[] { "JOB-7", "NO-PDF" })
                        {
                            using (Socket s = camera.AcceptSocket())
                            {
                                s.Receive(new byte[256]);
                                s.Send(Encoding.ASCII.GetBytes(code));
                            }
                        }
                    });
                    // A background thread cannot keep the test process alive if a connection never
                    // comes.
                    answers.IsBackground = true;
                    answers.Start();
                    m.Ui.Click("btnStart");
                    m.WaitJob();
                    Assert.Equal("No code read: move the sheet under the camera", m.Ui.Do(() => m.Ui.Control<Label>("lblStatus").Text));
                    Assert.Contains("FS10;VS300;PU1411,4233;PD4233,4233;PU;", m.Unit.Log());
                    // "JOB-7" names JOB-7.pdf in the folder, so that file is cut once. "NO-PDF"
                    // names no file, which ends the series with the same status after a single
                    // page feed.
                    Assert.Single(Regex.Matches(m.Unit.Log(), "PG;"));
                }
            }
            finally
            {
                // Kills the server, stops the listener, and removes the camera key and the
                // settings file, even when an assertion has failed.
                if (server != null) server.Kill();
                if (camera != null) camera.Stop();
                Registry.LocalMachine.DeleteSubKeyTree("SYSTEM\\CurrentControlSet\\Services\\usbvideo", false);
                File.Delete(Path.Combine(Manager.Data, "ServerSettings.txt"));
            }
        }
    }
}
