/*
 * Serves barcode reads over TCP. It reads the port and the preview folder from ServerSettings.txt,
 * opens camera 0, then accepts one connection at a time and reads a single request of up to 256
 * bytes. The camera number and size from that request go to ClassCam.CaptureDmtx, which gets cap
 * and currentCam by reference and so may switch the open camera between requests. The bytes it
 * returns are sent back; for a preview the frame is saved as CamPreview.png, turned 180 degrees
 * when the request asks for "(r)". A failed request is logged and the loop goes on to the next
 * connection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using OpenCvSharp;

namespace DmtxCam
{
    /// <summary>
    /// The camera/barcode server: one request a connection, "READ CAM_n_width_height", with
    /// "_PREVIEW(r)" or "_PREVIEW(l)" at its end for a preview image; the answer is the code read.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            string home = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string settingsPath = home + "\\Data\\ServerSettings.txt";
            // The first line of READ WRITE PATH.txt, minus its label, is either DEFAULT, which
            // leaves the settings beside the exe, or a folder that takes the exe folder's place in
            // the settings path.
            string readWritePath = File.ReadAllLines(home + "\\READ WRITE PATH.txt")[0].Replace("READ WRITE PATH:", String.Empty).Trim();
            if (readWritePath.ToUpperInvariant() != "DEFAULT")
            {
                settingsPath = settingsPath.Replace(home, readWritePath);
            }
            int port = 3333;
            string dmtxFolder = home;
            // The settings text is cut at each underscore followed by one of the three keys; each
            // piece keeps only what follows its first colon.
            foreach (string s in Regex.Split(File.ReadAllText(settingsPath), "_(?=DATAMATRIX FOLDER PATH|SERVER IP|SERVER PORT)"))
            {
                // Spaces and line breaks are dropped and % stands for a space, so "SERVER PORT:
                // 4000" gives 4000 and a folder written with % gets its spaces back.
                string value = s.Remove(0, s.IndexOf(":") + 1).Replace(" ", null).Replace("\r", null).Replace("\n", null).Replace("%", " ");
                if (s.Contains("SERVER PORT")) port = Convert.ToInt32(value);
                else if (s.Contains("DATAMATRIX FOLDER PATH")) dmtxFolder = value;
            }

            TcpListener listener = new TcpListener(IPAddress.Any, port);
            listener.Start();
            Console.WriteLine("DmtxServer listening on port " + port);
            VideoCapture cap = ClassCam.Init(0);
            int currentCam = 0;
            while (true)
            {
                using (Socket client = listener.AcceptSocket())
                {
                    try
                    {
                        byte[] request = new byte[256];
                        string message = Encoding.ASCII.GetString(request, 0, client.Receive(request));
                        Console.WriteLine("REQUEST: " + message);
                        // "READ CAM_1_640_480_PREVIEW(r)" splits into 1, 640, 480 and PREVIEW(r):
                        // camera, width and height come from the first three parts, and the
                        // preview flag comes from the whole message.
                        string[] parts = message.Replace("READ CAM_", String.Empty).Split('_');
                        bool preview = message.Contains("_PREVIEW");
                        Bitmap frame;
                        Rect roi;
                        byte[] answer = ClassCam.CaptureDmtx(ref cap, Convert.ToInt32(parts[0]), ref currentCam, new System.Drawing.Size(Convert.ToInt32(parts[1]), Convert.ToInt32(parts[2])), preview, out frame, out roi);
                        if (preview)
                        {
                            if (message.Contains("(r)")) frame.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            frame.Save((dmtxFolder + "\\CamPreview.png").Replace('\\', Path.DirectorySeparatorChar), System.Drawing.Imaging.ImageFormat.Png);
                        }
                        client.Send(answer);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("REQUEST FAILED: " + ex.GetType() + "\r\n" + ex.Message);
                    }
                }
            }
        }
    }
}
