using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Privevex.Noah.JournalModule.Utilities
{
    /// <summary> Conversions between images and their text form. </summary>
    public static class Misc
    {
        /// <summary> The image as a base64 PNG string. </summary>
        public static string ConvertImageToString(Bitmap image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary> The image of a base64 string made by <see cref="ConvertImageToString"/>. </summary>
        public static Bitmap ConvertStringToImage(string text)
        {
            // The bitmap reads from its stream for as long as it lives, so the stream stays open.
            return new Bitmap(new MemoryStream(Convert.FromBase64String(text)));
        }
    }
}
