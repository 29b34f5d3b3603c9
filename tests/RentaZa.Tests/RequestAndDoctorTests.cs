/*
 * Tests renewal requests and the doctor profile for the signed-in accounts. A request is built by
 * choosing drugs and tapping continue, which leads to a page of contact channels. Each channel's
 * action is read from the phone's Done log and filtered past analytics entries. The doctor tests
 * check office hours, contact validation and the saving of contacts into Store as JSON, plus the
 * pure checks in SelezioneContacts.
 */
using System.Linq;
using Newtonsoft.Json;
using RentaZa.AllView;
using RentaZa.Backend;
using RentaZa.BusinessObjects;
using Stubs;
using Xunit;
using static RentaZa.Tests.Phone;

namespace RentaZa.Tests
{
	public class RequestAndDoctorTests
	{
		const string User = "RSSMRA80A01H501U";

		/// <summary>
		/// Expects a screen with the request button, which holds after each channel because the app
		/// returns to the prescription list. It selects one drug, continues, and returns the
		/// current phone.
		/// </summary>
		static PlainPhone RequestFor(string drug)
		{
			Do("tap richiedi farmaco");
			Do("tap " + drug);
			Do("tap continua");
			return (PlainPhone)Stubs.Phone.Current;
		}

		[Fact]
		public void RenewalRequestGoesThroughEachChannelOfTheDoctor()
		{
			LoggedIn();
			Do("tap ok");
			Do("tap richiedi farmaco");
			// Continuing with no drug selected shows a warning and stays on the selection.
			Assert.Contains("Selezionare almeno un farmaco.", Do("tap continua"));
			Do("tap ok");
			Do("tap TACHIPIRINA 500 MG COMPRESSE");
			var screen = Do("tap continua");
			Assert.IsType<RichiestaPrescrizionePage>(RunningApp.menuView.BodyAreaContentView.Content);
			// The seven channel buttons are the lines after the date shown ten days back in "dd MM
			// yyyy" format, in a fixed order.
			Assert.Equal(new[] { "ambulatorio", "cellulare", "messaggio", "whatsapp", "telegram", "email", "aggiungi" },
				screen.Split('\n').Select(l => l.Trim()).SkipWhile(l => l != System.DateTime.Today.AddDays(-10).ToString("dd MM yyyy")).Skip(1).Take(7));
			var phone = (PlainPhone)Stubs.Phone.Current;
			Assert.Contains("Attenzione! Stai utilizzando un canale", Do("tap messaggio"));
			var sms = phone.Done.Last(d => !d.StartsWith("analytics"));
			Assert.StartsWith("sms 3471234567: ", sms);
			Assert.Contains("• 012745093 - TACHIPIRINA 500 MG COMPRESSE", sms);
			// The SMS body carries the patient's name and tax code on separate lines, joined by CR
			// LF.
			Assert.Contains("MARIO ROSSI\r\n(RSSMRA80A01H501U)", sms);
			Assert.IsType<RicetteView>(RunningApp.menuView.BodyAreaContentView.Content);
			Do("tap ok");

			RequestFor("CARDIOASPIRIN 100 MG COMPRESSE");
			Do("tap email");
			Assert.StartsWith("email pietro.ferrari@example.org \"Richiesta rinnovo farmaco – MARIO ROSSI\": ", phone.Done.Last(d => !d.StartsWith("analytics")));
			RequestFor("CARDIOASPIRIN 100 MG COMPRESSE");
			Do("tap cellulare");
			Assert.Equal("dial 3471234567", phone.Done.Last(d => !d.StartsWith("analytics")));
			RequestFor("CARDIOASPIRIN 100 MG COMPRESSE");
			// WhatsApp is missing from Installed, so the app warns. Adding the Telegram package
			// makes that channel open a share chooser.
			Assert.Contains("alert: Attenzione: Whatsapp non è installato su questo dispositivo [OK]", Do("tap whatsapp"));
			Do("answer OK");
			phone.Installed.Add("org.telegram.messenger");
			Do("tap telegram");
			Assert.StartsWith("chooser \"Invia messaggio\": intent android.intent.action.SEND package=org.telegram.messenger type=text/plain text=", phone.Done.Last(d => !d.StartsWith("analytics")));
			Do("tap aggiungi");
			Assert.IsType<SelezioneContacts>(RunningApp.menuView.BodyAreaContentView.Content);
			// The caption contains a line break.
			Assert.Equal("modifica modalità di\n contatto", RunningApp.menuView.MenuLabel.Text);
		}

		[Fact]
		public void ARequestListsPrescribedDrugsFirstAndLeavesOutARemovedOne()
		{
			LoggedIn();
			Do("tap ok");
			var drugs = BackendManager.GetFarmaciErogati(User);
			drugs.Add(new Farmaco { AIC = "034329017", DescrizioneAIC = "TORVAST 20 MG COMPRESSE", CodiceGruppoDiEquivalenza = "C10AA05", DataUltimoAcquisto = "prescritto" });
			BackendManager.SetFarmaciErogati(drugs, User);
			var rows = Do("tap richiedi farmaco").Split('\n').Select(l => l.Trim()).ToList();
			Assert.True(rows.IndexOf("TORVAST 20 MG COMPRESSE") < rows.IndexOf("TACHIPIRINA 500 MG COMPRESSE"));
			Do("tap TORVAST 20 MG COMPRESSE");
			Do("tap TACHIPIRINA 500 MG COMPRESSE");
			Do("tap continua");
			// Tapping the first check icon on the summary deselects the first listed drug, which
			// is then left out of the SMS.
			Assert.DoesNotContain("TORVAST 20 MG COMPRESSE", Do("tap ic_checked.png"));
			Do("tap messaggio");
			var sms = ((PlainPhone)Stubs.Phone.Current).Done.Last(d => d.StartsWith("sms "));
			Assert.Contains("TACHIPIRINA 500 MG COMPRESSE", sms);
			Assert.DoesNotContain("TORVAST", sms);
		}

		[Fact]
		public void DoctorShowsOfficesWithHoursByDayAndSavesValidContacts()
		{
			LoggedIn();
			Do("tap ok");
			Do("tap hamb.png");
			var screen = Do("tap Profilo del medico");
			Assert.IsType<MedicoView>(RunningApp.menuView.BodyAreaContentView.Content);
			var lines = screen.Split('\n').Select(l => l.Trim()).ToList();
			Assert.Contains("Pietro Ferrari", lines);
			Assert.Contains("VIA DEGLI ULIVI 4, PADOVA (PD)", lines);
			// Nine lines follow "orari": four day labels, then five time ranges. With more ranges
			// than days, one day can have several ranges.
			var hours = lines.SkipWhile(l => l != "orari").Skip(1).Take(9).ToList();
			Assert.Equal(new[] { "LUN", "MAR", "MER", "VEN", "08:30 - 12:00", "08:00 - 09:00", "08:00 - 09:00", "14:00 - 16:00", "15:30 - 18:30" }, hours);
			Do("tap ok");
			Do("tap 3471234567");
			Do("tap ok");
			Do("type cellulare 12ab");
			// A phone number with letters is refused. So is an e-mail with nothing after "@".
			Assert.Contains("Il numero di telefono non è corretto", Do("tap salva"));
			Do("tap ok");
			Do("type cellulare +39 3331234567");
			Do("type e-mail medico@");
			Assert.Contains("L'indirizzo email inserito non è corretto", Do("tap salva"));
			Do("tap ok");
			Do("type e-mail studio@example.org");
			Do("tap salva");
			Assert.IsType<MedicoView>(RunningApp.menuView.BodyAreaContentView.Content);
			// Saved contacts keep the landline from the doctor's data next to the edited mobile
			// number and e-mail.
			var saved = JsonConvert.DeserializeObject<Persona>(Store.Get<string>("medicoContatti", User));
			Assert.Equal("+39 3331234567", saved.Cellulare);
			Assert.Equal("studio@example.org", saved.Email);
			Assert.Equal("049 0000001", saved.Telefono);
		}

		[Fact]
		public void ContactRulesAcceptEmptyAndItalianNumbers()
		{
			// A blank e-mail counts as valid, because the field is optional.
			Assert.True(SelezioneContacts.IsValidEmail(" "));
			Assert.True(SelezioneContacts.IsValidEmail("a.b-c@studio.example.org"));
			Assert.False(SelezioneContacts.IsValidEmail("a@b"));
			// The check runs on a task with a one-second limit, so a slow pattern fails the test
			// instead of hanging it.
			var check = System.Threading.Tasks.Task.Run(() => SelezioneContacts.IsValidEmail("pietroferraristudiomedico1"));
			Assert.True(check.Wait(1000));
			Assert.False(check.Result);
			// An empty number is valid. So is one with the 0039 prefix. Eight digits is too short,
			// and 3 + 11 digits is too long.
			Assert.True(SelezioneContacts.IsValidTel(""));
			Assert.True(SelezioneContacts.IsValidTel("0039 3331234567"));
			Assert.False(SelezioneContacts.IsValidTel("12345678"));
			Assert.False(SelezioneContacts.IsValidTel("333 12345678901"));
		}

		[Fact]
		public void NoDoctorShowsTheNoMedicoAlert()
		{
			// The third account has no doctor, so the profile shows the no-data message and sets
			// noData.
			LoggedIn("BNUXKR04V65V000G", "Password3");
			Do("tap hamb.png");
			var screen = Do("tap Profilo del medico");
			Assert.Contains("dati relativi a questa schermata non sono disponibili", screen);
			Assert.True(((MedicoView)RunningApp.menuView.BodyAreaContentView.Content).noData);
		}
	}
}
