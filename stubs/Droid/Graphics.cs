// Stand-in for Android.Graphics' bitmaps, decoded, scaled and encoded by SkiaSharp.
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
	public class Bitmap
	{
		/// <summary>
		/// Only JPEG and PNG exist here, while Android's CompressFormat also offers WEBP.
		/// </summary>
		public enum CompressFormat
		{
			Jpeg,
			Png
		}

		internal SKBitmap Skia;

		public int Width => Skia.Width;
		public int Height => Skia.Height;

		public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
		{
			var scaled = src.Skia.Resize(new SKImageInfo(dstWidth, dstHeight), filter ? SKFilterQuality.Medium : SKFilterQuality.None);
			return new Bitmap { Skia = scaled };
		}

		/// <summary>
		/// Returns true once encoding ends, while Android's compress returns whether compression
		/// succeeded.
		/// </summary>
		public bool Compress(CompressFormat format, int quality, Stream stream)
		{
			using (var image = SKImage.FromBitmap(Skia))
			using (var data = image.Encode(format == CompressFormat.Jpeg ? SKEncodedImageFormat.Jpeg : SKEncodedImageFormat.Png, quality))
			{
				data.SaveTo(stream);
			}
			return true;
		}

		public void Recycle() => Skia.Dispose();
	}

	public static class BitmapFactory
	{
		public class Options
		{
			public bool InPurgeable { get; set; }
		}

		/// <summary>Returns null for data that is not a picture, as Android does.</summary>
		public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
		{
			var bitmap = SKBitmap.Decode(new SKMemoryStream(new System.ReadOnlySpan<byte>(data, offset, length).ToArray()));
			return bitmap == null ? null : new Bitmap { Skia = bitmap };
		}
	}
}
