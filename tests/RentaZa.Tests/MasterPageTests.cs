/*
 * Drives the signed-in shell through the Phone helpers. Each test logs in on fresh storage and
 * sends text commands such as taps, swipes, back and dialog answers. After each command it checks
 * the view shown in the menu view's body area, the caption label and whether the side panel is
 * open. The tests cover which home screen each account lands on, menu navigation and its back
 * history, the logout confirmation and the drug archive detail.
 */
using System.Linq;
using RentaZa.AllView;
using RentaZa.Backend;
using RentaZa.BusinessObjects;
using RentaZa.SSO;
using Xunit;
using static RentaZa.Tests.Phone;

namespace RentaZa.Tests
{
	public class MasterPageTests
	{
		[Fact]
		public void HomeIsPrescriptionsElseTheArchiveHomeElseTheEmptyHome()
		{
			// Each account opens a different home. The first gets the prescription list with its
			// name labels filled. The second gets HomePageView, whose request button opens the
			// drug request. The third gets HomePage2View.
			var screen = LoggedIn();
			Assert.IsType<RicetteView>(RunningApp.menuView.BodyAreaContentView.Content);
			Assert.Equal("le tue ricette", RunningApp.menuView.MenuLabel.Text);
			Assert.Equal("Mario", RunningApp.menuView.NomeUtente.Text);
			Assert.Equal("Rossi", RunningApp.menuView.CognomeUtente.Text);

			screen = LoggedIn("VRKTCE56C64C896Q", "Password2");
			Assert.IsType<HomePageView>(RunningApp.menuView.BodyAreaContentView.Content);
			// For the second account, the caption holds the user's full name rather than a screen
			// title.
			Assert.Equal("Anna Verdi", RunningApp.menuView.MenuLabel.Text);
			Do("tap richiedi");
			Assert.IsType<FarmaciRequestView>(RunningApp.menuView.BodyAreaContentView.Content);

			screen = LoggedIn("BNUXKR04V65V000G", "Password3");
			Assert.IsType<HomePage2View>(RunningApp.menuView.BodyAreaContentView.Content);
			// The settled screen must no longer hold the loading message, so the home has finished
			// loading before the test ends.
			Assert.DoesNotContain("caricamento dati in corso", screen);
		}

		[Fact]
		public void MenuOpensEachScreenWithItsCaptionAndBackGoesThroughTheHistory()
		{
			LoggedIn();
			var view = RunningApp.menuView;
			// After this account's login an OK button is on screen. Do fails when a command finds
			// no target, so this tap must come before the menu icon.
			Do("tap ok");
			Do("tap hamb.png");
			Assert.True(view.PanelShowing);
			Do("tap Credits");
			Assert.False(view.PanelShowing);
			Assert.IsType<CreditsView>(view.BodyAreaContentView.Content);
			Assert.Equal("credits", view.MenuLabel.Text);
			// Swipes open and close the same panel that the menu icon toggles.
			Do("swipe right");
			Assert.True(view.PanelShowing);
			Do("swipe left");
			Assert.False(view.PanelShowing);
			Do("tap hamb.png");
			Do("tap Ricette");
			Assert.Contains("Qui trovi le tue ricette", Do("tap help.png"));
			Do("tap ok");
			// The row is found by its date text, built like Day in PrescriptionTests, so the test
			// data's dates must stay relative to today.
			Do("tap " + System.DateTime.Today.AddDays(-3).ToString("dd MMMM yyyy", new System.Globalization.CultureInfo("it-IT")));
			Assert.Equal("dettaglio ricetta", view.MenuLabel.Text);
			Do("tap *050A0*");
			Assert.IsType<BarcodeView>(view.BodyAreaContentView.Content);
			// Two backs unwind barcode, then detail, then list, so the shell keeps a history of
			// screens.
			Do("back");
			Assert.IsType<RicettaView>(view.BodyAreaContentView.Content);
			Do("back");
			Assert.IsType<RicetteView>(view.BodyAreaContentView.Content);
			Assert.Equal("le tue ricette", view.MenuLabel.Text);
			Do("tap hamb.png");
			Do("tap selfie.png");
			Assert.IsType<CambioImmagineView>(view.BodyAreaContentView.Content);
			Assert.Equal("immagine profilo", view.MenuLabel.Text);
		}

		[Fact]
		public void LogoutAsksThenRemovesTheTokenAndShowsTheLogin()
		{
			LoggedIn();
			Do("tap ok");
			Do("tap hamb.png");
			// Answering "no" must leave the stored token in place.
			Assert.Contains("desideri uscire dall'app?", Do("tap esci"));
			Do("answer no");
			Assert.NotNull(BackendManager.GetToken("RSSMRA80A01H501U"));
			Do("tap hamb.png");
			Do("tap esci");
			// Confirming replaces the main page with Logon and removes the token, the TokenTime
			// entry and every web view cookie.
			Do("answer sì");
			Assert.IsType<Logon>(RunningApp.MainPage);
			Assert.Null(BackendManager.GetToken("RSSMRA80A01H501U"));
			Assert.False(Store.ContainsKey("TokenTime", "RSSMRA80A01H501U"));
			Assert.Empty(Android.Webkit.CookieManager.Instance.Cookies.GetAllCookies());
		}

		[Fact]
		public void ArchiveDrugOpensItsDetailAndDataSheetAndBack()
		{
			LoggedIn();
			var drugs = BackendManager.GetFarmaciErogati("RSSMRA80A01H501U");
			// The added entry is marked "prescritto". The archive must place it above the drug
			// that was already there.
			drugs.Add(new Farmaco { AIC = "034329017", DescrizioneAIC = "TORVAST 20 MG COMPRESSE", CodiceGruppoDiEquivalenza = "C10AA05", DataUltimoAcquisto = "prescritto" });
			BackendManager.SetFarmaciErogati(drugs, "RSSMRA80A01H501U");
			var rows = Do("tap i tuoi farmaci").Split('\n').Select(l => l.Trim()).ToList();
			Assert.True(rows.IndexOf("TORVAST 20 MG COMPRESSE") < rows.IndexOf("TACHIPIRINA 500 MG COMPRESSE"));
			Do("tap ok");
			var screen = Do("tap TACHIPIRINA 500 MG COMPRESSE");
			var view = RunningApp.menuView;
			Assert.IsType<FarmacoDetailView>(view.BodyAreaContentView.Content);
			Assert.Equal("dettaglio farmaco", view.MenuLabel.Text);
			Assert.Contains("PARACETAMOLO 500 MG", screen);
			Assert.Contains("€0.00", screen);
			screen = Do("tap scheda farmaco");
			Assert.Contains("Indicazioni Terapeutiche", screen);
			Assert.Contains("Febbre E Dolore Lieve O Moderato.", screen);
			Assert.Contains("Una Compressa Fino A Tre Volte Al Giorno, \"A Stomaco Pieno\".", screen);
			Do("back");
			Assert.IsType<FarmacoDetailView>(view.BodyAreaContentView.Content);
			// The detail's own "indietro" button returns to the archive, while back from the data
			// sheet only returns to the detail.
			Do("tap indietro");
			Assert.IsType<FarmaciArchiveView>(view.BodyAreaContentView.Content);
		}
	}
}
