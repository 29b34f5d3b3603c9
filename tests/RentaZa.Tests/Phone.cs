using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using RentaZa.Backend;
using Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RentaZa.Tests
{
	/// <summary>
	/// Starts the app as the phone does (MainActivity on the host stand-in) on a fresh storage,
	/// against the backend stand-in started once for the run on a free loopback port, and drives it
	/// with the phone's commands.
	/// </summary>
	public static class Phone
	{
		public static readonly string Backend;

		static Phone()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Backend = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			var server = Server.Backend.Build(new[] { "--urls", Backend }, Path.Combine(AppContext.BaseDirectory, "data"));
			server.StartAsync().Wait();
		}

		/// <summary>A first start on a new phone, with the given steps already behind it.</summary>
		public static PlainPhone Start(bool terms = true, bool tutorial = false, bool firstLogon = false)
		{
			Environment.SetEnvironmentVariable("RENTAZA_BACKEND", Backend);
			Environment.SetEnvironmentVariable("RENTAZA_HOME", Path.Combine(Path.GetTempPath(), "rentaza-tests", Guid.NewGuid().ToString("N")));
			if (terms)
				Store.Set<bool>("AccettazioneTermini", true, "allusers");
			if (!tutorial)
				Store.Set<bool>("NoTutorial", true, "allusers");
			if (!firstLogon)
				Store.Set<bool>("FirstLogonShown", true, "allusers");
			return Restart();
		}

		/// <summary>The app started again on the same phone and storage.</summary>
		public static PlainPhone Restart()
		{
			var phone = new PlainPhone();
			Device.Program.Launch(phone);
			Device.Screen.Settled();
			return phone;
		}

		/// <summary>Starts and logs in; the screen after the login.</summary>
		public static string LoggedIn(string cf = "RSSMRA80A01H501U", string password = "Password1")
		{
			Start();
			Do("type Name " + cf);
			Do("type Password " + password);
			return Do("tap accedi");
		}

		/// <summary>Runs a phone command that must find its target; the screen after it.</summary>
		public static string Do(string command)
		{
			Assert.Null(Device.Program.Run(command));
			return Device.Screen.Settled();
		}

		/// <summary>The backend's answer to an address the app names, as the phone's network sends it.</summary>
		public static System.Net.Http.HttpResponseMessage Get(string address)
		{
			using (var client = new System.Net.Http.HttpClient())
				return client.GetAsync(Backend + new Uri(address).PathAndQuery).Result;
		}

		public static App RunningApp => (App)Xamarin.Forms.Application.Current;
	}
}
