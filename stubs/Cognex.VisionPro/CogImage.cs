// Stand-in for the Cognex VisionPro images: each image keeps its own copy of the pixels
// (a grey plane, or red, green and blue planes) and gives them back as a Bitmap.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Cognex.VisionPro
{
    public enum CogImageCopyModeConstants
    {
        CopyPixels,
    }

    public interface ICogImage
    {
        int Width { get; }
        int Height { get; }
        Bitmap ToBitmap();
    }

    public class CogImage8Grey : ICogImage
    {
        private readonly byte[] _grey;

        public CogImage8Grey(Bitmap bitmap)
        {
            Width = bitmap.Width;
            Height = bitmap.Height;
            _grey = CogImagePixels.Read(bitmap, PixelFormat.Format8bppIndexed, 1);
        }

        private CogImage8Grey(CogImage8Grey other)
        {
            Width = other.Width;
            Height = other.Height;
            _grey = (byte[])other._grey.Clone();
        }

        public int Width { get; private set; }
        public int Height { get; private set; }

        public CogImage8Grey Copy()
        {
            return new CogImage8Grey(this);
        }

        public Bitmap ToBitmap()
        {
            return CogImagePixels.ToBitmap(Width, Height, _grey, _grey, _grey);
        }
    }

    public class CogImage24PlanarColor : ICogImage
    {
        private readonly byte[] _red;
        private readonly byte[] _green;
        private readonly byte[] _blue;

        public CogImage24PlanarColor(Bitmap bitmap)
        {
            Width = bitmap.Width;
            Height = bitmap.Height;
            byte[] bgr = CogImagePixels.Read(bitmap, PixelFormat.Format24bppRgb, 3);
            _red = new byte[Width * Height];
            _green = new byte[Width * Height];
            _blue = new byte[Width * Height];
            for (int i = 0; i < _red.Length; i++)
            {
                _blue[i] = bgr[i * 3];
                _green[i] = bgr[i * 3 + 1];
                _red[i] = bgr[i * 3 + 2];
            }
        }

        private CogImage24PlanarColor(CogImage24PlanarColor other)
        {
            Width = other.Width;
            Height = other.Height;
            _red = (byte[])other._red.Clone();
            _green = (byte[])other._green.Clone();
            _blue = (byte[])other._blue.Clone();
        }

        public int Width { get; private set; }
        public int Height { get; private set; }

        /// <summary>
        /// The copy mode is not read. The new image always gets its own pixels, which matches
        /// CopyPixels, whereas VisionPro's SharePixels mode gives a copy that shares the source's
        /// pixels.
        /// </summary>
        public CogImage24PlanarColor Copy(CogImageCopyModeConstants copyMode)
        {
            return new CogImage24PlanarColor(this);
        }

        public Bitmap ToBitmap()
        {
            return CogImagePixels.ToBitmap(Width, Height, _red, _green, _blue);
        }
    }

    internal static class CogImagePixels
    {
        // The rows of a bitmap, without their padding
        public static byte[] Read(Bitmap bitmap, PixelFormat format, int bytesPerPixel)
        {
            int rowLength = bitmap.Width * bytesPerPixel;
            byte[] pixels = new byte[rowLength * bitmap.Height];
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, format);
            for (int y = 0; y < bitmap.Height; y++)
            {
                Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), pixels, y * rowLength, rowLength);
            }
            bitmap.UnlockBits(data);
            return pixels;
        }

        public static Bitmap ToBitmap(int width, int height, byte[] red, byte[] green, byte[] blue)
        {
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[width * 3];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    row[x * 3] = blue[y * width + x];
                    row[x * 3 + 1] = green[y * width + x];
                    row[x * 3 + 2] = red[y * width + x];
                }
                Marshal.Copy(row, 0, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row.Length);
            }
            bitmap.UnlockBits(data);
            return bitmap;
        }
    }
}
