/*
 * Tests the first-run flow. Terms and privacy each need acceptance before Logon, and the
 * tutorial's opt-out is stored. Both choices persist across a restart through Store entries under
 * "allusers". Also checks that ImageResizer returns JPEG data of the requested size.
 */
using System.IO;
using RentaZa.AllView;
using RentaZa.Backend;
using RentaZa.SSO;
using Xunit;
using static RentaZa.Tests.Phone;

namespace RentaZa.Tests
{
	public class StartTests
	{
		[Fact]
		public void FirstStartShowsTermsThenPrivacyAndStoresConsent()
		{
			// The first accept moves from the terms to privacy. The second stores consent, so a
			// restart goes straight to Logon.
			Start(terms: false);
			Assert.IsType<AccettazioneTerminiPage>(RunningApp.MainPage);
			Assert.Contains("web: Termini e condizioni d'uso", Device.Screen.Settled());
			Assert.Contains("web: Informativa sulla privacy", Do("tap accetta"));
			Do("tap accetta");
			Assert.True(Store.Get<bool>("AccettazioneTermini", "allusers"));
			Assert.IsType<Logon>(RunningApp.MainPage);
			Restart();
			Assert.IsType<Logon>(RunningApp.MainPage);
		}

		[Fact]
		public void TutorialRunsThroughNinePagesAndRemembersTheChoice()
		{
			Start(tutorial: true);
			Assert.IsType<TutorialPage>(RunningApp.MainPage);
			Assert.Contains("page 1 of 9:", Device.Screen.Settled());
			// Eight taps on Avanti move from page 1 to page 9.
			for (int i = 0; i < 8; i++)
				Do("tap Avanti");
			var last = Do("tap TglNoTutorial");
			Assert.Contains("page 9 of 9:", last);
			Assert.Contains("[x] (image: ic_checked.png)", last);
			Do("tap All'applicazione");
			Assert.IsType<Logon>(RunningApp.MainPage);
			Assert.True(Store.Get<bool>("NoTutorial", "allusers"));
		}

		[Fact]
		public void ResizeImageGivesAJpegOfTheAskedSize()
		{
			var png = new SkiaSharp.SKBitmap(40, 30);
			png.Erase(SkiaSharp.SKColors.Red);
			var data = SkiaSharp.SKImage.FromBitmap(png).Encode(SkiaSharp.SKEncodedImageFormat.Png, 100).ToArray();
			// A 40×30 PNG becomes 20×10, so the aspect ratio is not kept. FF D8 is the JPEG
			// start-of-image marker.
			var jpeg = ImageResizer.ResizeImage(data, 20, 10).Result;
			var decoded = SkiaSharp.SKBitmap.Decode(jpeg);
			Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { jpeg[0], jpeg[1] });
			Assert.Equal(20, decoded.Width);
			Assert.Equal(10, decoded.Height);
		}
	}
}
