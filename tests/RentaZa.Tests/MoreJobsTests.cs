/*
 * Covers the secondary menu screens and the app's lifecycle: the pharmacy map, the profile photo
 * and account web pages, terms and credits, resume after a pause, and push notifications. Tests
 * use the PlainPhone from Stubs.Phone.Current to set a position, a picture or installed packages.
 * They read its Done log for side effects such as dialing, SMS or badge updates. Timestamps in
 * Store are pushed back so that the resume rules take effect without waiting.
 */
using System;
using System.IO;
using System.Linq;
using RentaZa.AllView;
using RentaZa.Backend;
using RentaZa.MasterDetail;
using RentaZa.SSO;
using Stubs;
using Xunit;
using static RentaZa.Tests.Phone;

namespace RentaZa.Tests
{
	public class MoreJobsTests
	{
		/// <summary>
		/// The tax code used by LoggedIn by default, and the user key for the per-account Store
		/// entries.
		/// </summary>
		const string User = "RSSMRA80A01H501U";

		/// <summary>The size of a picture, read and closed as the image renderer does.</summary>
		static long Loaded(Xamarin.Forms.ImageSource source)
		{
			// The cast throws for any source that is not stream-based, and .Result blocks until
			// the stream is ready. Calling this twice on one source checks that the source can
			// open its stream again after the first one was closed.
			using (var stream = ((Xamarin.Forms.StreamImageSource)source).Stream(System.Threading.CancellationToken.None).Result)
			using (var copy = new MemoryStream())
			{
				stream.CopyTo(copy);
				return copy.Length;
			}
		}

		/// <summary>
		/// Single throws unless exactly one line holds "web: ". Substring(5) drops that prefix,
		/// leaving the address.
		/// </summary>
		static string Web(string screen) => screen.Split('\n').Single(l => l.Contains("web: ")).Trim().Substring(5);

		[Fact]
		public void PharmaciesNearThePositionAreThePinsAndTheTooltipOpensTheDetail()
		{
			LoggedIn();
			var phone = (PlainPhone)Stubs.Phone.Current;
			// The position must be set before the pharmacies screen opens, because the pins are
			// chosen around it.
			phone.Position = new[] { 45.42, 11.99 };
			Do("tap ok");
			Do("tap hamb.png");
			var screen = Do("tap Farmacie");
			var pins = screen.Split('\n').Where(l => l.StartsWith("pin: ")).ToList();
			// Ten pins are expected, and none of them may come from the far-away cities in the
			// data.
			Assert.Equal(10, pins.Count);
			Assert.StartsWith("pin: FARMACIA INTERNAZIONALE SNC", pins[0]);
			Assert.DoesNotContain(pins, p => p.Contains("Roma") || p.Contains("Milano"));
			screen = Do("tap FARMACIA MORETTI SNC");
			var lines = screen.Split('\n').Select(l => l.Trim()).ToList();
			Assert.Equal("049000002", lines[lines.IndexOf("telefono") + 1]);
			Assert.Equal("Via Armistizio 21/C", lines[lines.IndexOf("indirizzo") + 1]);
			// The hours heading is followed by one other line, so the first time slot sits two
			// lines below it.
			Assert.Equal("2016-10-01 8.45", lines[lines.IndexOf("orari") + 2]);
			Do("tap 049000002");
			// Done also logs analytics events, so they are skipped to find the last action the
			// user caused.
			Assert.Equal("dial 049000002", phone.Done.Last(d => !d.StartsWith("analytics")));
			Do("back");
			// Back closes only the detail panel, and the pharmacies view stays in the body area.
			Assert.False(((FarmacieView)RunningApp.menuView.BodyAreaContentView.Content).IsDetailShown);
			Assert.DoesNotContain("app moved to background", phone.Done);
			Do("tap FARMACIA MORETTI SNC");
			Do("tap torna indietro");
			Assert.False(((FarmacieView)RunningApp.menuView.BodyAreaContentView.Content).IsDetailShown);
		}

		[Fact]
		public void PharmaciesWithoutAPositionSayItWasNotFound()
		{
			// A new PlainPhone has no position set, so the screen shows the not-found message.
			LoggedIn();
			Do("tap ok");
			Do("tap hamb.png");
			Assert.Contains("Posizione non rilevata", Do("tap Farmacie"));
		}

		[Fact]
		public void ProfileSettingsTakeAPhotoAndOpenTheAccountPages()
		{
			LoggedIn();
			var phone = (PlainPhone)Stubs.Phone.Current;
			var bitmap = new SkiaSharp.SKBitmap(80, 60);
			bitmap.Erase(SkiaSharp.SKColors.Blue);
			// An 80×60 PNG is encoded for the camera to return. The saved selfie is then 20 pixels
			// wide, so the app resizes pictures before storing them.
			phone.Picture = SkiaSharp.SKImage.FromBitmap(bitmap).Encode(SkiaSharp.SKEncodedImageFormat.Png, 100).ToArray();
			Do("tap ok");
			Do("tap hamb.png");
			Do("tap Impostazioni");
			Assert.Equal("impostazioni profilo", RunningApp.menuView.MenuLabel.Text);
			Do("tap immagine profilo");
			Do("tap ok");
			Do("tap da fotocamera");
			var selfie = SkiaSharp.SKBitmap.Decode(BackendManager.GetSelfie(User).ToArray());
			Assert.Equal(20, selfie.Width);
			Assert.IsType<Xamarin.Forms.StreamImageSource>(RunningApp.menuView.selfieSource);
			// Three bytes that are not a valid image must be refused from the gallery with the
			// too-large message.
			phone.Picture = new byte[] { 1, 2, 3 };
			Assert.Contains("L'immagine è troppo grande", Do("tap da gallery"));
			Do("tap ok");
			Do("back");
			var data = Web(Do("tap dati di contatto"));
			Assert.Contains("change_data.php?username=" + User, data);
			// Get swaps the host for the backend's and keeps the path and query. Changing the
			// password parameter must make the backend refuse the request.
			Assert.True(Get(data).IsSuccessStatusCode);
			Do("back");
			var password = Web(Do("tap cambio password"));
			Assert.Contains("change_password.php?username=" + User, password);
			Assert.True(Get(password).IsSuccessStatusCode);
			Assert.False(Get(password.Replace("password=", "password=0")).IsSuccessStatusCode);
			Restart();
			// After Restart the storage is kept and only the password is typed, so the name must
			// already be in the form.
			Do("type Password Password1");
			Do("tap accedi");
			Assert.Equal(Loaded(RunningApp.menuView.selfieSource), Loaded(RunningApp.menuView.selfieSource));
			Do("tap hamb.png");
			Do("tap picture");
			var picture = ((Xamarin.Forms.Image)RunningApp.menuView.BodyAreaContentView.Content.FindByName("imageprofile")).Source;
			Assert.Equal(Loaded(picture), Loaded(picture));
		}

		[Fact]
		public void TermsPrivacyAndCreditsOpenFromTheMenu()
		{
			LoggedIn();
			Do("tap ok");
			Do("tap hamb.png");
			Do("tap Termini e privacy");
			Assert.Equal("web: Termini e condizioni d'uso", Do("tap Termini e condizioni d'uso").Split('\n').Single(l => l.Contains("web:")).Trim());
			Assert.Equal("termini e condizioni d'uso", RunningApp.menuView.MenuLabel.Text);
			Do("back");
			Assert.Contains("web: Informativa sulla privacy", Do("tap Informativa sulla privacy"));
			Do("back");
			Do("tap hamb.png");
			Assert.Contains("sviluppato con la collaborazione", Do("tap Credits"));
		}

		[Fact]
		public void ResumeAfterTheTimeoutLogsOutAndWithStaleDataLogsInAgain()
		{
			LoggedIn();
			Do("tap ok");
			var shell = RunningApp.MainPage;
			// An immediate sleep and resume must keep the very same main page.
			Do("sleep");
			Do("resume");
			Assert.Same(shell, RunningApp.MainPage);

			// With LastUpdate 20 minutes old, resuming builds a new MasterPage. With TokenTime 20
			// minutes old as well, resuming logs out instead.
			Store.Set("LastUpdate", DateTime.Now.AddMinutes(-20).ToString(), User);
			Do("resume");
			Assert.IsType<MasterPage>(RunningApp.MainPage);
			Assert.NotSame(shell, RunningApp.MainPage);

			Store.Set("TokenTime", DateTime.Now.AddMinutes(-20).ToString(), User);
			Do("resume");
			Assert.IsType<Logon>(RunningApp.MainPage);
			Assert.Null(BackendManager.GetToken(User));
		}

		[Fact]
		public void PushNotificationIsShownThenTheDataIsDownloadedAndTheScreenRefreshed()
		{
			LoggedIn();
			var phone = (PlainPhone)Stubs.Phone.Current;
			Do("tap ok");
			// Emptying the prescriptions and deleting ITI67_Date means the download after the push
			// has something new to fill in.
			Store.Set("prescrizioni", "[]", User);
			Store.Delete("ITI67_Date", User);
			Assert.Contains("alert: Nuova ricetta: Il tuo medico ha preparato una ricetta [OK]", Do("push Nuova ricetta | Il tuo medico ha preparato una ricetta"));
			// Each download logs one "badge 0", so answering the alert must add exactly one.
			var downloads = phone.Done.Count(d => d == "badge 0");
			var screen = Do("answer OK");
			Assert.Equal(downloads + 1, phone.Done.Count(d => d == "badge 0"));
			Assert.Equal(2, BackendManager.GetPrescrizioni(User).Count);
			Assert.Equal(2, screen.Split('\n').Count(l => l.Trim() == "data di prescrizione"));
		}
	}
}
