// Stand-in: the hook through which the Android host and the library stand-ins hand what the phone
// itself does (dialling, messages, intents, browser, badge, analytics, GPS, camera, push) to the
// phone stand-in that set it at start (stubs/Device, or a test).
using System.Collections.Generic;

namespace Stubs
{
	public interface IPhone
	{
		/// <summary>Something the phone did for the app, e.g. "dial 0432 000001".</summary>
		void Report(string what);

		/// <summary>Whether an app with this package name is installed.</summary>
		bool IsInstalled(string package);

		/// <summary>The position the GPS reports, or null when it has none.</summary>
		double[] Position { get; }

		/// <summary>The picture the camera or gallery returns, or null when the user cancels.</summary>
		byte[] Picture { get; }

		/// <summary>Registers the app for push notifications under the sender id.</summary>
		bool RegisterPush(string senderId);
	}

	public static class Phone
	{
		public static IPhone Current { get; set; } = new PlainPhone();
	}

	/// <summary>
	/// The phone until one is set: it keeps what it was asked to do, has no position, no picture
	/// and no other app installed.
	/// </summary>
	public class PlainPhone : IPhone
	{
		public List<string> Done = new List<string>();
		public HashSet<string> Installed = new HashSet<string>();
		public double[] Position { get; set; }
		public byte[] Picture { get; set; }

		public virtual void Report(string what)
		{
			Done.Add(what);
		}

		public bool IsInstalled(string package)
		{
			return Installed.Contains(package);
		}

		public bool RegisterPush(string senderId)
		{
			Report("push registration " + senderId);
			return true;
		}
	}
}
