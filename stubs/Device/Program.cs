// Stand-in for the phone: launches the app's MainActivity as Android does, shows the screen as
// text after every command, and takes taps and typing as commands (see README). What the phone
// does for the app is printed as "device:" lines.
using System;
using System.IO;
using System.Threading;
using RentaZa.Droid;
using Stubs;
using Xamarin.Forms;

namespace Device
{
	class TextPhone : PlainPhone
	{
		public override void Report(string what)
		{
			base.Report(what);
			Console.WriteLine("device: " + what);
		}
	}

	public static class Program
	{
		static PlainPhone phone;
		static MainActivity activity;

		static int Main()
		{
			Dialogs.Arrived += () => Console.WriteLine(Dialogs.Describe(Dialogs.Pending[Dialogs.Pending.Count - 1]));
			Launch(new TextPhone());
			Show();
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0 || line.StartsWith("#"))
					continue;
				Console.WriteLine("> " + line);
				if (line == "quit")
					break;
				string result = null;
				try
				{
					result = Run(line);
				}
				catch (Exception e)
				{
					result = "error: " + e.Message;
				}
				if (result != null)
					Console.WriteLine(result);
				Show();
			}
			return 0;
		}

		/// <summary>What Android does from the launcher: creates MainActivity on the UI thread and
		/// calls its OnCreate.</summary>
		public static void Launch(PlainPhone withPhone)
		{
			Phone.Current = phone = withPhone;
			MainLoop.Start();
			MainLoop.Run(() =>
			{
				activity = new MainActivity();
				activity.PerformCreate(null);
			});
		}

		/// <summary>Runs one command; returns what to say when it found nothing to act on.</summary>
		public static string Run(string line)
		{
			var space = line.IndexOf(' ');
			var verb = space < 0 ? line : line.Substring(0, space);
			var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
			switch (verb)
			{
				case "tap":
					return MainLoop.Run(() => System.Threading.Tasks.Task.FromResult(Screen.Tap(rest))) ? null : "nothing to tap: " + rest;
				case "type":
					var name = rest.Split(' ')[0];
					var text = rest.Substring(name.Length).Trim();
					return MainLoop.Run(() => System.Threading.Tasks.Task.FromResult(Screen.Type(name, text))) ? null : "no entry: " + name;
				case "answer":
					return MainLoop.Run(() => System.Threading.Tasks.Task.FromResult(Dialogs.Answer(rest) || Screen.Tap(rest))) ? null : "no answer: " + rest;
				case "back":
					MainLoop.Run(() => activity.OnBackPressed());
					return null;
				case "swipe":
					return MainLoop.Run(() => System.Threading.Tasks.Task.FromResult(Screen.Swipe(rest == "left" ? -1 : 1))) ? null : "nothing to swipe";
				case "pull":
					return MainLoop.Run(() => System.Threading.Tasks.Task.FromResult(Screen.Pull())) ? null : "nothing to pull";
				case "gps":
					var parts = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					phone.Position = rest == "off" ? null : new[] { double.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture), double.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture) };
					return null;
				case "photo":
					phone.Picture = rest == "off" ? null : File.ReadAllBytes(rest);
					return null;
				case "install":
					phone.Installed.Add(rest);
					return null;
				case "push":
					var bar = rest.IndexOf('|');
					var title = bar < 0 ? rest : rest.Substring(0, bar).Trim();
					var message = bar < 0 ? "" : rest.Substring(bar + 1).Trim();
					MainLoop.Run(() => ((RentaZa.App)Application.Current).NotificationReceived(title, message));
					return null;
				case "sleep":
					MainLoop.Run(() => Application.Current.SendSleep());
					return null;
				case "resume":
					MainLoop.Run(() => Application.Current.SendResume());
					return null;
				case "wait":
					Thread.Sleep(TimeSpan.FromSeconds(double.Parse(rest, System.Globalization.CultureInfo.InvariantCulture)));
					return null;
				default:
					return "unknown command: " + verb;
			}
		}

		static void Show()
		{
			Console.WriteLine(Screen.Settled());
		}
	}
}
