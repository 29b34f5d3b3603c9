// Stand-in for Xam.Plugin.Media: taking or picking a photo returns the phone's picture (null when
// the user cancels), scaled to the asked PhotoSize and encoded as JPEG by the Android graphics.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Graphics;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
	public enum CameraDevice
	{
		Rear,
		Front
	}

	public enum PhotoSize
	{
		Small,
		Medium,
		Large,
		Full
	}

	public class StoreCameraMediaOptions
	{
		public CameraDevice DefaultCamera { get; set; }
		public bool AllowCropping { get; set; }
		public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
	}

	public class PickMediaOptions
	{
		public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
	}

	public class MediaFile : IDisposable
	{
		readonly Func<Stream> open;

		public MediaFile(Func<Stream> open)
		{
			this.open = open;
		}

		public Stream GetStream() => open();

		/// <summary>
		/// Does nothing in this stub, so GetStream still works after disposal, unlike the plugin's
		/// MediaFile, which throws ObjectDisposedException from GetStream once disposed.
		/// </summary>
		public void Dispose()
		{
		}
	}

	public interface IMedia
	{
		Task<bool> Initialize();
		Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
		Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
	}
}

namespace Plugin.Media
{
	public static class CrossMedia
	{
		public static IMedia Current { get; } = new PhoneMedia();

		class PhoneMedia : IMedia
		{
			public Task<bool> Initialize() => Task.FromResult(true);
			public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult(Picture(options.PhotoSize));
			public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => Task.FromResult(Picture(options?.PhotoSize ?? PhotoSize.Full));

			static MediaFile Picture(PhotoSize size)
			{
				var picture = Stubs.Phone.Current.Picture;
				if (picture == null)
					return null;
				int percent = size == PhotoSize.Small ? 25 : size == PhotoSize.Medium ? 50 : size == PhotoSize.Large ? 75 : 100;
				return new MediaFile(() =>
				{
					var bitmap = BitmapFactory.DecodeByteArray(picture, 0, picture.Length, new BitmapFactory.Options());
					if (bitmap == null)
						throw new InvalidDataException("not a picture");
					var scaled = Bitmap.CreateScaledBitmap(bitmap, Math.Max(1, bitmap.Width * percent / 100), Math.Max(1, bitmap.Height * percent / 100), true);
					var stream = new MemoryStream();
					scaled.Compress(Bitmap.CompressFormat.Jpeg, 90, stream);
					stream.Position = 0;
					return stream;
				});
			}
		}
	}
}
