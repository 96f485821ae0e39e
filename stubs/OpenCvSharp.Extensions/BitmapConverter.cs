// Stand-in for OpenCvSharp.Extensions (not served by any registry here): only the member that
// ClassCam calls, ToBitmap, converting the frame through a BMP encoding.
using System.Drawing;
using System.IO;

namespace OpenCvSharp.Extensions
{
    public static class BitmapConverter
    {
        public static Bitmap ToBitmap(this Mat src)
        {
            using (MemoryStream ms = new MemoryStream(src.ToBytes(".bmp")))
            {
                return new Bitmap(Image.FromStream(ms));
            }
        }
    }
}
