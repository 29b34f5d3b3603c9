// Stand-in for the Android members the app calls (Mono.Android): build level, contexts and
// intents handed to the phone, the package manager, the contacts provider (an empty store) and the
// web views' cookie store.
using System;
using System.Collections.Generic;
using System.Net;

namespace Android.OS
{
	public class Bundle
	{
	}

	public enum BuildVersionCodes
	{
		Lollipop = 21,
		M = 23
	}

	public static class Build
	{
		public static class VERSION
		{
			/// <summary>
			/// Fixed at M (23) in this stub, whereas Android reports the running device's own API
			/// level.
			/// </summary>
			public static BuildVersionCodes SdkInt => BuildVersionCodes.M;
		}
	}
}

namespace Android.Content
{
	public class Context
	{
		public PM.PackageManager PackageManager { get; } = new PM.PackageManager();
		public ContentResolver ContentResolver { get; } = new ContentResolver();

		public void StartActivity(Intent intent)
		{
			Stubs.Phone.Current.Report(intent.ToString());
		}
	}

	public class Intent
	{
		public const string ExtraText = "android.intent.extra.TEXT";

		readonly string action;
		string package, type, title;
		readonly Dictionary<string, string> extras = new Dictionary<string, string>();
		Intent target;

		public Intent(string action)
		{
			this.action = action;
		}

		public Intent SetPackage(string packageName) { package = packageName; return this; }
		public Intent SetType(string mimeType) { type = mimeType; return this; }
		public Intent PutExtra(string name, string value) { extras[name] = value; return this; }

		public static Intent CreateChooser(Intent target, string title)
		{
			return new Intent("android.intent.action.CHOOSER") { target = target, title = title };
		}

		public override string ToString()
		{
			if (target != null)
				return "chooser \"" + title + "\": " + target;
			extras.TryGetValue(ExtraText, out var text);
			return "intent " + action + " package=" + package + " type=" + type + " text=" + text;
		}
	}

	public class ContentResolver
	{
		/// <summary>The phone's contacts: an empty store, so every query finds no row.</summary>
		public Database.ICursor Query(Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
		{
			return new Database.EmptyCursor();
		}
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum PackageInfoFlags
	{
		MetaData = 128
	}

	public class PackageInfo
	{
		public string PackageName { get; set; }
	}

	public class PackageManager
	{
		public class NameNotFoundException : Exception
		{
			public NameNotFoundException(string name) : base(name) { }
		}

		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
		{
			if (!Stubs.Phone.Current.IsInstalled(packageName))
				throw new NameNotFoundException(packageName);
			return new PackageInfo { PackageName = packageName };
		}
	}
}

namespace Android.Database
{
	public interface ICursor
	{
		bool MoveToFirst();
		string GetString(int columnIndex);
		int GetColumnIndex(string columnName);
		void Close();
	}

	class EmptyCursor : ICursor
	{
		public bool MoveToFirst() => false;
		public string GetString(int columnIndex) => throw new InvalidOperationException("no row");
		public int GetColumnIndex(string columnName) => -1;
		public void Close() { }
	}
}

namespace Android.Net
{
	public class Uri
	{
		readonly string text;

		Uri(string text)
		{
			this.text = text;
		}

		public static Uri Parse(string text) => new Uri(text);
		public static Uri WithAppendedPath(Uri baseUri, string pathSegment) => new Uri(baseUri.text.TrimEnd('/') + "/" + pathSegment);
		public static string Encode(string s) => System.Uri.EscapeDataString(s);
		public override string ToString() => text;
	}
}

namespace Android.Provider
{
	public static class ContactsContract
	{
		public static class PhoneLookup
		{
			public static Net.Uri ContentFilterUri { get; } = Net.Uri.Parse("content://com.android.contacts/phone_lookup");
		}
	}
}

namespace Android.App
{
	public class Activity : Content.Context
	{
	}

	public static class Application
	{
		public static Content.Context Context { get; internal set; } = new Content.Context();
	}
}

namespace Android.Webkit
{
	public interface IValueCallback
	{
		void OnReceiveValue(Java.Lang.Object value);
	}

	/// <summary>The cookie store of the app's web views and network calls.</summary>
	public class CookieManager
	{
		public static CookieManager Instance { get; } = new CookieManager();

		public CookieContainer Cookies { get; private set; } = new CookieContainer();

		public void RemoveAllCookies(IValueCallback callback)
		{
			Cookies = new CookieContainer();
			// Clears at once and calls back synchronously with a plain object, whereas Android
			// clears asynchronously and passes a Boolean to the callback.
			callback?.OnReceiveValue(new Java.Lang.Object());
		}

		public void RemoveAllCookie()
		{
			Cookies = new CookieContainer();
		}
	}

	public class CookieSyncManager
	{
		public static CookieSyncManager CreateInstance(Content.Context context) => new CookieSyncManager();
		public void StartSync() { }
		public void StopSync() { }
	}
}

namespace Java.Lang
{
	public class Object
	{
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		/// <summary>Android renumbers library resources here; the ids stand as generated.</summary>
		public static void UpdateIdValues()
		{
		}
	}
}
