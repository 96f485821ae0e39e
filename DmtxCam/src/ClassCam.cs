/*
 * Captures frames from an OpenCV camera and looks for a Data Matrix or QR code in a fixed region
 * of each frame using ZXing. Init opens a camera by index through DirectShow. CaptureDmtx reuses a
 * capture and camera index that the caller holds by ref, and switches cameras only when the
 * requested index differs. Without preview it keeps scanning for about three seconds. Each frame
 * is cropped to the region, converted to a Bitmap and passed to ReadDmtx, which returns the
 * decoded text or "none".
 */
using System;
using System.Collections.Generic;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using System.Drawing;
using System.Text;
using ZXing;
using System.Threading;

namespace DmtxCam
{
    public static class ClassCam
    {
        public static VideoCapture Init(int f_cam_num)
        {
            VideoCapture tmp_cap = new VideoCapture(f_cam_num);
            tmp_cap.Open(f_cam_num, VideoCaptureAPIs.DSHOW);
            // The one-second pause gives the device time to start before any frame is read.
            System.Threading.Thread.Sleep(1000);
            return tmp_cap;
        }

        /// <summary>
        /// An f_current_cam of -1 means no camera is open yet, so nothing is released. After a
        /// switch it holds f_cam_num, so the next call with the same index reuses f_cap. The result
        /// is the decoded text as UTF-8 bytes, or "none" when nothing was read.
        /// </summary>
        public static byte[] CaptureDmtx(ref VideoCapture f_cap, int f_cam_num, ref int f_current_cam, System.Drawing.Size f_size, bool show_preview, out Bitmap f_bmp, out Rect roi)
        {
            byte[] answerBytes = Encoding.ASCII.GetBytes("none");
            if (f_cam_num != f_current_cam)
            {
                if (f_current_cam != -1)
                {
                    Console.WriteLine("Old cam about to be released...");
                    try
                    {
                        f_cap.Release();
                        f_cap.Dispose();
                        Console.WriteLine("Old cam released.");
                    }
                    catch
                    {
                        Console.WriteLine("Error releasing old cam.");
                    }

                }
                f_current_cam = f_cam_num;
                Console.WriteLine("New camera about to be loaded.");
                f_cap = new VideoCapture(f_cam_num);
                f_cap.Open(f_cam_num, VideoCaptureAPIs.DSHOW);
                System.Threading.Thread.Sleep(1000);
                Console.WriteLine("New camera is ready for use.");
            }
            if (!show_preview)
            {
                Console.WriteLine("(not display mode) Image capture begins...");
            }
            
            f_bmp = new Bitmap(f_size.Width, f_size.Height);
            // The region starts at x=200, y=10 and is 230 wide by 440 tall, so a frame must be at
            // least 430 by 450 pixels to contain it.
            roi = new Rect(200, 10, 230, 440);

            // In preview mode stop_time is already reached, so the do-while body runs exactly
            // once. Otherwise it retries until three seconds have passed.
            DateTime stop_time = System.DateTime.Now;
            if(!show_preview)
            {
                stop_time = stop_time.AddSeconds(3);
            }
            do
            {
                var img = new Mat();
                // When the capture is closed or gives no frame, it is reopened on the same index
                // with the same one-second pause. Retrieval is then tried again below.
                if (!f_cap.IsOpened() || !f_cap.Retrieve(img, 0))
                {
                    Console.WriteLine("(retrieval) Capture is not opened or invalid... Releasing old cam");
                    try
                    {
                        f_cap.Release();
                        f_cap.Dispose();
                    }
                    catch (Exception)
                    {
                        Console.WriteLine("RELEASE failed in (retrieval)...");
                    }
                    Console.WriteLine("Loading new camera...");
                    f_cap = new VideoCapture(f_cam_num);
                    f_cap.Open(f_cam_num, VideoCaptureAPIs.DSHOW);
                    System.Threading.Thread.Sleep(1000);
                }

                // This blank bitmap is what ReadDmtx decodes when no frame arrives. It is replaced
                // by the cropped frame on success.
                Bitmap roi_bmp = new Bitmap(640, 480);

                if (f_cap.Retrieve(img, 0))
                {
                    Mat roi_img = new Mat(img, roi);

                    try
                    {
                        // The previous full-frame bitmap is freed before it is replaced, so f_bmp
                        // holds only the latest frame.
                        f_bmp.Dispose();
                    }
                    catch 
                    {
                    }
                    
                    try
                    {
                        roi_bmp.Dispose();
                    }
                    catch 
                    {
                    }

                    f_bmp = img.ToBitmap();
                    roi_bmp = roi_img.ToBitmap();
                    try{
                        roi_img.Dispose();
                    }
                    catch 
                    {
                        
                    }
                    if (!show_preview)
                    {
                        Console.WriteLine("(found) Image capture done.");
                    }
                }
                if (!show_preview)
                {
                    // Only non-preview calls decode; preview calls just refresh f_bmp.
                    string answer = ReadDmtx(roi_bmp);
                    Console.WriteLine("CODE: " + answer);
                    answerBytes = Encoding.UTF8.GetBytes(answer);
                    System.Threading.Thread.Sleep(20);
                    // On a hit, the frame and crop are freed here because break skips the cleanup
                    // below.
                    if (answer != "none")
                    {
                        img.Dispose();
                        roi_bmp.Dispose();
                        break;
                    }
                }

                try
                {
                    img.Dispose();
                }
                catch
                {
                }
                try
                {
                    roi_bmp.Dispose();
                }
                catch 
                {
                    
                }
            } while (DateTime.Compare(System.DateTime.Now, stop_time) < 0);

            return answerBytes;
        }

        public static string ReadDmtx(Bitmap f_bmp)
        {
            string decoded_text = "none";
            // Both Data Matrix and QR codes are accepted, and their text is read as UTF-8.
            var result = new BarcodeReader { Options = {
            PossibleFormats = new List<BarcodeFormat> {
            BarcodeFormat.DATA_MATRIX, BarcodeFormat.QR_CODE
            },
            CharacterSet = "UTF-8"
            } }.Decode(f_bmp);
            if (result != null)
            {
                decoded_text = result.Text;
            }
            return decoded_text;
        }
    }
}
