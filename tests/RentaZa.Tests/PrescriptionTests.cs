/*
 * Tests the first account's prescription screens: the list with its counters and pull to refresh,
 * the detail with its drugs and PDF export, and the barcode pages. Screens are read as trimmed
 * lines, and values are found by their position next to a label.
 */
using System;
using System.Globalization;
using System.Linq;
using RentaZa.AllView;
using Xunit;
using static RentaZa.Tests.Phone;

namespace RentaZa.Tests
{
	public class PrescriptionTests
	{
		/// <summary>
		/// Formats a date the way the list shows it: two-digit day, Italian month name and year,
		/// counted back from today.
		/// </summary>
		static string Day(int daysAgo) => DateTime.Today.AddDays(-daysAgo).ToString("dd MMMM yyyy", new CultureInfo("it-IT"));

		[Fact]
		public void ListCountsTheActiveAndInChargeOnesAndPullDownloadsAgain()
		{
			var phone = Start();
			Do("type Name RSSMRA80A01H501U");
			Do("type Password Password1");
			Do("tap accedi");
			var screen = Do("tap ok");
			var lines = screen.Split('\n').Select(l => l.Trim()).ToList();
			// Each counter's value sits on the line just above its label.
			Assert.Equal("1", lines[lines.IndexOf("ricette attive") - 1]);
			Assert.Equal("1", lines[lines.IndexOf("ricette sospese") - 1]);
			Assert.Equal(2, lines.Count(l => l == "data di prescrizione"));
			// The more recent prescription, three days old, is listed before the six-day-old one.
			Assert.True(lines.IndexOf(Day(3)) < lines.IndexOf(Day(6)));
			Assert.Equal("28", lines[lines.IndexOf(Day(3)) + 1]);
			Assert.Contains("LEVOTIROXINA 50 MCG", lines);
			var downloads = phone.Done.Count(d => d == "badge 0");
			// A pull must run exactly one more download, and the list still shows two
			// prescriptions afterwards.
			Do("pull");
			Assert.Equal(downloads + 1, phone.Done.Count(d => d == "badge 0"));
			Assert.Equal(2, Device.Screen.Settled().Split('\n').Count(l => l.Trim() == "data di prescrizione"));
		}

		[Fact]
		public void DetailShowsTheDrugsAndExportsThePdfOfThisPatient()
		{
			LoggedIn();
			var phone = (Stubs.PlainPhone)Stubs.Phone.Current;
			Do("tap ok");
			var screen = Do("tap " + Day(3));
			Assert.IsType<RicettaView>(RunningApp.menuView.BodyAreaContentView.Content);
			var lines = screen.Split('\n').Select(l => l.Trim()).ToList();
			Assert.Equal("013", lines[lines.IndexOf("esenzione") + 1]);
			Assert.Equal("13", lines[lines.IndexOf("note AIFA") + 1]);
			Assert.Contains("CARDIOASPIRIN 100 MG COMPRESSE", lines);
			Assert.Equal("NS", lines[lines.IndexOf("ATORVASTATINA 20 MG") + 1]);
			Assert.Contains("*0206977741*", lines);
			// Built directly, a drug row with only an AIC must show that AIC's description.
			var byAic = new FarmacoRicettaView(new RentaZa.BusinessObjects.Farmaco { AIC = "034329017", DescrizioneAIC = "TORVAST 20 MG COMPRESSE", CodiceNonSostituibilita = "1" }, 1, "DISPONIBILE");
			Assert.Equal("TORVAST 20 MG COMPRESSE", byAic.AICDescr);
			Do("tap esporta");
			// Export logs "open" followed by an address. The test fetches that address from the
			// backend and expects a PDF by content type and by its "%PDF" start.
			var open = phone.Done.Last();
			Assert.StartsWith("open ", open);
			var pdf = Get(open.Substring(5));
			Assert.Equal("application/pdf", pdf.Content.Headers.ContentType.MediaType);
			Assert.StartsWith("%PDF", pdf.Content.ReadAsStringAsync().Result);
		}

		[Fact]
		public void BarcodesSplitTheNreFiveAndTenAndShowTheTaxCode()
		{
			LoggedIn();
			Do("tap ok");
			Do("tap " + Day(6));
			var screen = Do("tap *050A0*");
			Assert.Equal("codici ricetta", RunningApp.menuView.MenuLabel.Text);
			Assert.Contains("*050A0*", screen);
			Assert.Contains("*0414054760*", screen);
			Assert.Contains("codice identificativo ricetta", screen);
			// The arrow images move between the prescription code page and the tax code page.
			screen = Do("tap right.png");
			Assert.Contains("codice fiscale utente", screen);
			Assert.Contains("*RSSMRA80A01H501U*", screen);
			Assert.Contains("codice identificativo ricetta", Do("tap left.png"));
			Do("tap torna indietro");
			Assert.IsType<RicettaView>(RunningApp.menuView.BodyAreaContentView.Content);
		}
	}
}
