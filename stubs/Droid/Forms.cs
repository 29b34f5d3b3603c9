// Stand-in for Xamarin.Forms' Android platform: Forms.Init installs platform services that run the
// real Xamarin.Forms without a native renderer, on the one UI thread of MainLoop; the activity base
// loads the Application, follows its main and modal pages and takes the hardware back button;
// alerts and action sheets wait in Dialogs for an answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Stubs;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static global::Android.Content.Context Context { get; private set; }
		public static bool IsInitialized { get; private set; }

		public static void Init(global::Android.Content.Context activity, Bundle bundle)
		{
			Context = activity;
			global::Android.App.Application.Context = activity;
			if (IsInitialized)
				return;
			Device.PlatformServices = new Platform.Android.PlatformServices();
			Device.Info = new Platform.Android.ScreenInfo();
			Device.SetIdiom(TargetIdiom.Phone);
			DependencyService.Register<ISystemResourcesProvider, Platform.Android.SystemResources>();
			MessagingCenter.Subscribe<Page, AlertArguments>(Dialogs.Key, "Xamarin.SendAlert", (page, args) => Dialogs.Arrive(args));
			MessagingCenter.Subscribe<Page, ActionSheetArguments>(Dialogs.Key, "Xamarin.ShowActionSheet", (page, args) => Dialogs.Arrive(args));
			IsInitialized = true;
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : global::Android.App.Activity
	{
		/// <summary>The phone's screen in device-independent units.</summary>
		public static readonly Rectangle Screen = new Rectangle(0, 0, 360, 640);

		Application application;
		Page shown;

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		/// <summary>What Android does when the activity is launched.</summary>
		public void PerformCreate(Bundle savedInstanceState)
		{
			OnCreate(savedInstanceState);
		}

		protected void LoadApplication(Application app)
		{
			application = app;
			Application.Current = app;
			Dialogs.Close();
			app.PropertyChanged += (s, e) =>
			{
				if (e.PropertyName == nameof(Application.MainPage))
					Show(app.MainPage);
			};
			app.ModalPushed += (s, e) =>
			{
				Enable(e.Modal);
				e.Modal.SendAppearing();
			};
			app.ModalPopped += (s, e) => e.Modal.SendDisappearing();
			if (app.MainPage != null)
				Show(app.MainPage);
			app.SendStart();
		}

		void Show(Page page)
		{
			if (shown == page)
				return;
			shown?.SendDisappearing();
			shown = page;
			if (page == null)
				return;
			Enable(page);
			page.SendAppearing();
		}

		/// <summary>What a renderer does for each element it draws: the page and all it holds
		/// are on the platform, and the page fills the screen.</summary>
		static void Enable(Page page)
		{
			if (!page.IsPlatformEnabled)
				page.DescendantAdded += (s, e) => EnableTree(e.Element);
			EnableTree(page);
			page.Layout(Screen);
		}

		static void EnableTree(Element element)
		{
			if (element is VisualElement visual)
				visual.IsPlatformEnabled = true;
			foreach (var child in element.LogicalChildren)
				EnableTree(child);
		}

		/// <summary>The hardware back button: the modal page on top first, then the main page.</summary>
		public virtual void OnBackPressed()
		{
			var main = application?.MainPage;
			if (main == null)
				return;
			var modal = main.Navigation.ModalStack.LastOrDefault();
			if (modal != null)
			{
				if (!modal.SendBackButtonPressed())
					main.Navigation.PopModalAsync();
				return;
			}
			if (!main.SendBackButtonPressed())
				Stubs.Phone.Current.Report("app moved to background");
		}
	}

	class PlatformServices : IPlatformServices
	{
		public bool IsInvokeRequired => !MainLoop.IsMainThread;
		public string RuntimePlatform => Device.Android;
		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		public void BeginInvokeOnMainThread(Action action) => MainLoop.Post(action);
		public Ticker CreateTicker() => new LoopTicker();
		public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
		public string GetHash(string input) => GetMD5Hash(input);

		public string GetMD5Hash(string input)
		{
			return string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
		}

		public Color GetNamedColor(string name) => Color.Default;

		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size)
			{
				case NamedSize.Micro: return 10;
				case NamedSize.Small: return 14;
				case NamedSize.Large: return 22;
				case NamedSize.Title: return 24;
				default: return 18;
			}
		}

		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
		{
			return new SizeRequest(new Size(Math.Min(widthConstraint, 100), Math.Min(heightConstraint, 20)));
		}

		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(null);
		public IIsolatedStorageFile GetUserStoreForApplication() => new AppStorage();
		public void OpenUriAction(Uri uri) => Phone.Current.Report("open " + uri);
		public void QuitApplication() => Phone.Current.Report("quit");

		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			Timer timer = null;
			timer = new Timer(_ => MainLoop.Post(() =>
			{
				if (!callback())
					timer.Dispose();
			}), null, interval, interval);
		}
	}

	/// <summary>The app's private files (Xamarin.Forms keeps its image cache there), under
	/// RENTAZA_HOME.</summary>
	class AppStorage : IIsolatedStorageFile
	{
		static string Full(string path) => Path.Combine(PerpetualEngine.Storage.SimpleStorage.Folder, "files", path);

		public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));
		public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
		public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
		public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTime(Full(path))));
		public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(Full(path), mode, access));
		public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(Full(path), mode, access, share));
	}

	/// <summary>Sends the animation signals on the UI thread every 16 ms while enabled.</summary>
	class LoopTicker : Ticker
	{
		Timer timer;

		protected override void EnableTimer()
		{
			MainLoop.Animating = true;
			timer = new Timer(_ => MainLoop.Post(() => SendSignals(16)), null, 16, 16);
		}

		protected override void DisableTimer()
		{
			timer?.Dispose();
			timer = null;
			MainLoop.Animating = false;
		}
	}

	class ScreenInfo : DeviceInfo
	{
		public override Size PixelScreenSize => new Size(1080, 1920);
		public override Size ScaledScreenSize => FormsAppCompatActivity.Screen.Size;
		public override double ScalingFactor => 3;
	}

	class SystemResources : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources() => new ResourceDictionary();
	}
}

namespace Stubs
{
	/// <summary>The alerts and action sheets on screen, oldest first, waiting for an answer.</summary>
	public static class Dialogs
	{
		internal static readonly object Key = new object();
		static readonly List<object> pending = new List<object>();

		public static event Action Arrived;

		public static IReadOnlyList<object> Pending => pending;

		/// <summary>A new activity shows none of the dialogs of the one before.</summary>
		internal static void Close() => pending.Clear();

		internal static void Arrive(object dialog)
		{
			pending.Add(dialog);
			Arrived?.Invoke();
		}

		/// <summary>Answers the oldest dialog with one of its buttons; false when none fits.</summary>
		public static bool Answer(string text)
		{
			if (pending.Count == 0)
				return false;
			var dialog = pending[0];
			if (dialog is AlertArguments alert)
			{
				if (text != alert.Accept && text != alert.Cancel)
					return false;
				pending.RemoveAt(0);
				alert.SetResult(text == alert.Accept);
				return true;
			}
			var sheet = (ActionSheetArguments)dialog;
			if (text != sheet.Cancel && text != sheet.Destruction && !sheet.Buttons.Contains(text))
				return false;
			pending.RemoveAt(0);
			sheet.SetResult(text);
			return true;
		}

		/// <summary>The dialog as the phone shows it.</summary>
		public static string Describe(object dialog)
		{
			if (dialog is AlertArguments alert)
				return "alert: " + alert.Title + ": " + alert.Message + string.Concat(new[] { alert.Accept, alert.Cancel }.Where(b => b != null).Select(b => " [" + b + "]"));
			var sheet = (ActionSheetArguments)dialog;
			var buttons = new[] { sheet.Destruction, sheet.Cancel }.Concat(sheet.Buttons).Where(b => b != null);
			return "sheet: " + sheet.Title + " " + string.Join(" ", buttons.Select(b => "[" + b + "]"));
		}
	}
}
