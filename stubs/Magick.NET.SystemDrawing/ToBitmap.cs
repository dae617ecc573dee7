// Stand-in for the Magick.NET.SystemDrawing package (not served here): its ToBitmap() extension only.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ImageMagick
{
	public static class IMagickImageExtensions
	{
		/// <summary>
		/// Copies the image's pixels into a new 32-bit ARGB Bitmap.
		/// </summary>
		public static Bitmap ToBitmap(this IMagickImage<byte> image)
		{
			int width = (int)image.Width;
			int height = (int)image.Height;
			byte[] pixels;
			using (var imagePixels = image.GetPixels())
			{
				pixels = imagePixels.ToByteArray(PixelMapping.BGRA);
			}

			var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			for (int y = 0; y < height; y++)
			{
				Marshal.Copy(pixels, y * width * 4, data.Scan0 + y * data.Stride, width * 4);
			}
			bitmap.UnlockBits(data);
			return bitmap;
		}
	}
}
