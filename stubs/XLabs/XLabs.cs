// Stand-in for XLabs: the extended view cell, the network reachability check (can the backend in
// RENTAZA_BACKEND be reached), the geolocator and media picker (handed to the phone), the device
// and the Ioc resolver.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace XLabs.Forms.Controls
{
	public class ExtendedViewCell : ViewCell
	{
	}
}

namespace XLabs.Platform.Services
{
	public enum NetworkStatus
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaWiFiNetwork
	}

	public static class Reachability
	{
		/// <summary>Reachable when the backend accepts a connection within two seconds.</summary>
		public static NetworkStatus InternetConnectionStatus()
		{
			var backend = ModernHttpClient.NativeMessageHandler.Backend;
			if (backend == null)
				return NetworkStatus.NotReachable;
			try
			{
				using (var client = new TcpClient())
				{
					// Only two of the three statuses can come out of this stub: WiFi when a TCP
					// connection to the backend succeeds, otherwise not reachable. XLabs reads the
					// device's network state and can also report a carrier data network.
					return client.ConnectAsync(backend.Host, backend.Port).Wait(2000) && client.Connected ? NetworkStatus.ReachableViaWiFiNetwork : NetworkStatus.NotReachable;
				}
			}
			catch (Exception)
			{
				return NetworkStatus.NotReachable;
			}
		}
	}
}

namespace XLabs.Platform.Services.Geolocation
{
	public class Position
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}

	public class PositionEventArgs : EventArgs
	{
		public PositionEventArgs(Position position) { Position = position; }
		public Position Position { get; }
	}

	public class PositionErrorEventArgs : EventArgs
	{
		public PositionErrorEventArgs(string error) { Error = error; }
		public string Error { get; }
	}

	public interface IGeolocator
	{
		event EventHandler<PositionErrorEventArgs> PositionError;
		event EventHandler<PositionEventArgs> PositionChanged;
		Task<Position> GetPositionAsync(int timeout);
		Task<Position> GetPositionAsync(int timeout, CancellationToken cancelToken, bool includeHeading);
		void StopListening();
	}

	/// <summary>
	/// The phone's GPS: a position request answers the phone's current fix, or null without one.
	/// The events belong to continuous listening, which nothing starts.
	/// </summary>
	public class Geolocator : IGeolocator
	{
		public event EventHandler<PositionErrorEventArgs> PositionError;
		public event EventHandler<PositionEventArgs> PositionChanged;

		public Task<Position> GetPositionAsync(int timeout)
		{
			return GetPositionAsync(timeout, CancellationToken.None, false);
		}

		/// <summary>
		/// The timeout, cancellation token and heading flag are ignored, and the phone's fix is
		/// answered at once. XLabs waits up to the timeout for a fix and honours the token.
		/// </summary>
		public Task<Position> GetPositionAsync(int timeout, CancellationToken cancelToken, bool includeHeading)
		{
			var fix = Stubs.Phone.Current.Position;
			return Task.FromResult(fix == null ? null : new Position { Latitude = fix[0], Longitude = fix[1] });
		}

		/// <summary>
		/// Empty here. In XLabs this stops the location updates that raise the two events.
		/// </summary>
		public void StopListening()
		{
		}
	}
}

namespace XLabs.Platform.Services.Media
{
	public enum CameraDevice
	{
		Rear,
		Front
	}

	public class CameraMediaStorageOptions
	{
		public CameraDevice DefaultCamera { get; set; }
		public int? MaxPixelDimension { get; set; }
		public bool SaveMediaOnCapture { get; set; }
	}

	public class MediaFile
	{
		readonly byte[] data;

		public MediaFile(byte[] data)
		{
			this.data = data;
		}

		public Stream Source => new MemoryStream(data);
		public ExifLib.JpegInfo Exif => ExifLib.JpegInfo.Read(data);
	}

	public interface IMediaPicker
	{
		Task<MediaFile> TakePhotoAsync(CameraMediaStorageOptions options);
		Task<MediaFile> SelectPhotoAsync(CameraMediaStorageOptions options);
	}

	/// <summary>The phone's camera and gallery: the phone's picture, or a cancel without one.</summary>
	public class MediaPicker : IMediaPicker
	{
		/// <summary>
		/// The storage options are ignored: the camera choice and maximum pixel dimension do not
		/// change the picture, unlike XLabs.
		/// </summary>
		public Task<MediaFile> TakePhotoAsync(CameraMediaStorageOptions options) => Pick();
		public Task<MediaFile> SelectPhotoAsync(CameraMediaStorageOptions options) => Pick();

		static Task<MediaFile> Pick()
		{
			var picture = Stubs.Phone.Current.Picture;
			return picture == null ? Task.FromCanceled<MediaFile>(new CancellationToken(true)) : Task.FromResult(new MediaFile(picture));
		}
	}
}

namespace XLabs.Platform.Device
{
	public interface IDevice
	{
		Services.Media.IMediaPicker MediaPicker { get; }
	}

	public class AndroidDevice : IDevice
	{
		public static IDevice CurrentDevice { get; } = new AndroidDevice();
		public Services.Media.IMediaPicker MediaPicker { get; } = new Services.Media.MediaPicker();
	}
}

namespace XLabs.Ioc
{
	public interface IResolver
	{
		T Resolve<T>() where T : class;
	}

	public static class Resolver
	{
		static IResolver current;

		public static void SetResolver(IResolver resolver) => current = resolver;
		public static T Resolve<T>() where T : class => current.Resolve<T>();
	}

	public class SimpleContainer : IResolver
	{
		readonly Dictionary<Type, Func<IResolver, object>> factories = new Dictionary<Type, Func<IResolver, object>>();

		public SimpleContainer Register<T>(Func<IResolver, T> factory) where T : class
		{
			factories[typeof(T)] = r => factory(r);
			return this;
		}

		public IResolver GetResolver() => this;

		public T Resolve<T>() where T : class
		{
			return factories.TryGetValue(typeof(T), out var factory) ? (T)factory(this) : null;
		}
	}
}

namespace ExifLib
{
	public enum ExifOrientation
	{
		Undefined = 0,
		TopLeft = 1,
		TopRight = 2,
		BottomRight = 3,
		BottomLeft = 4,
		LeftTop = 5,
		RightTop = 6,
		RightBottom = 7,
		LeftBottom = 8
	}

	/// <summary>What the picture's EXIF block says; only the orientation is read.</summary>
	public class JpegInfo
	{
		public ExifOrientation Orientation { get; private set; }

		public static JpegInfo Read(byte[] jpeg)
		{
			var info = new JpegInfo();
			// Walk the JPEG segments up to APP1 "Exif\0\0", then IFD0's tag 0x0112.
			int i = 2;
			while (jpeg.Length > 3 && jpeg[0] == 0xFF && jpeg[1] == 0xD8 && i + 4 < jpeg.Length && jpeg[i] == 0xFF)
			{
				int length = (jpeg[i + 2] << 8) | jpeg[i + 3];
				if (jpeg[i + 1] == 0xE1 && i + 10 < jpeg.Length && System.Text.Encoding.ASCII.GetString(jpeg, i + 4, 4) == "Exif")
				{
					int tiff = i + 10;
					bool little = jpeg[tiff] == 'I';
					Func<int, int> u16 = p => little ? jpeg[p] | (jpeg[p + 1] << 8) : (jpeg[p] << 8) | jpeg[p + 1];
					Func<int, int> u32 = p => little ? u16(p) | (u16(p + 2) << 16) : (u16(p) << 16) | u16(p + 2);
					int ifd = tiff + u32(tiff + 4);
					int count = u16(ifd);
					for (int e = 0; e < count; e++)
					{
						int entry = ifd + 2 + e * 12;
						if (u16(entry) == 0x0112)
							info.Orientation = (ExifOrientation)u16(entry + 8);
					}
					break;
				}
				i += 2 + length;
			}
			return info;
		}
	}
}
