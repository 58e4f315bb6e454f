/*
 * Holds an image as encoded bytes in a memory stream, saved once at construction; each getBitmap
 * call rewinds the stream and decodes a new Bitmap from it.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Cutana
{
    class CompressedBitmap
    {
        private Bitmap bitmap;
        private MemoryStream memStream;
        private ImageFormat imgFormat;

        public CompressedBitmap(Bitmap original)
        {
            bitmap = null;
            memStream = new MemoryStream();
            imgFormat = ImageFormat.Jpeg;
            original.Save(memStream, imgFormat);
        }

        public CompressedBitmap(Bitmap original, ImageFormat imgFormat)
        {
            bitmap = null;
            memStream = new MemoryStream();
            this.imgFormat = ImageFormat.Jpeg;
            original.Save(memStream, imgFormat);
            this.imgFormat = imgFormat;
        }

        public Bitmap getBitmap()
        {
            // Save leaves the stream positioned at its end, and decoding must start at the first
            // byte.
            memStream.Seek(0, SeekOrigin.Begin);
            return new Bitmap(memStream);
        }
    }
}
