using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace time.track.utils
{
    public static class Utils
    {
        /// <summary>
        /// Hours and minutes only, as 09:00.
        /// </summary>
        public static string DateTimeToStringOnlyHourAbbreviated(DateTime date)
        {
            return date.ToString("HH:mm");
        }

        /// <summary>
        /// The picture encoded as JPEG.
        /// </summary>
        public static byte[] Bitmap2Bytes(Bitmap bitmap)
        {
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }
    }
}
