/*
 * Drives the login screen the way a user would: Phone's Do runs commands such as "tap accedi" or
 * "type Password x" and returns the screen text afterwards. The tests cover form checks and help,
 * a rejected login that stores no token, a good login that downloads data and opens the
 * prescriptions, the password-reset modal page, and an offline login checked against the hash
 * stored by an earlier online login.
 */
using System.Linq;
using RentaZa.AllView;
using RentaZa.Backend;
using RentaZa.MasterDetail;
using RentaZa.SSO;
using Xunit;
using static RentaZa.Tests.Phone;

namespace RentaZa.Tests
{
	public class LoginTests
	{
		[Fact]
		public void FormChecksTaxCodeAndPasswordAndOffersHelp()
		{
			Start(firstLogon: true);
			var screen = Device.Screen.Settled();
			Assert.Contains("Benvenuto in Sanità km zero", screen);
			Assert.Contains("vers. 1.5.33", screen);
			Do("tap ok");
			// A 15-character lowercase entry is shown uppercased in the field. The next step
			// expects the form to refuse it because it is not 16 characters long.
			Assert.Contains("<codice fiscale: RSSMRA80A01H501>", Do("type Name rssmra80a01h501"));
			Do("type Password x");
			Assert.Contains("deve avere 16 caratteri", Do("tap accedi"));
			Do("tap ok");
			Do("type Name rssmra80a01h501u");
			Do("type Password ");
			Assert.Contains("non hai inserito la password", Do("tap accedi"));
			Do("tap ok");
			Do("type Password segreta");
			// Showing the password reveals its text. Hiding it shows one asterisk per character,
			// seven for "segreta".
			Assert.Contains("<password: segreta>", Do("tap mostra password"));
			Assert.Contains("<password: *******>", Do("tap nascondi password"));
			Assert.Contains("Le credenziali di accesso si ottengono", Do("tap come ottenere le credenziali"));
			Assert.IsType<Logon>(RunningApp.MainPage);
		}

		[Fact]
		public void WrongCredentialsShowTheAuthenticationAlert()
		{
			Assert.Contains("credenziali errate", LoggedIn(password: "Sbagliata1"));
			Assert.IsType<Logon>(RunningApp.MainPage);
			// After the rejected login, no token is stored for the user.
			Assert.Null(BackendManager.GetToken("RSSMRA80A01H501U"));
		}

		[Fact]
		public void GoodCredentialsDownloadEverythingAndOpenThePrescriptions()
		{
			var phone = Start();
			Do("type Name rssmra80a01h501u");
			Do("type Password Password1");
			var screen = Do("tap accedi");
			Assert.IsType<MasterPage>(RunningApp.MainPage);
			Assert.IsType<RicetteView>(RunningApp.menuView.BodyAreaContentView.Content);
			Assert.Contains("le tue ricette", screen);
			Assert.Equal("RSSMRA80A01H501U", RunningApp.CurrentCF);
			Assert.Equal("1000001", Store.Get<string>("patientMPI", "RSSMRA80A01H501U"));
			Assert.Equal("09002", Store.Get<string>("medicoCRM", "RSSMRA80A01H501U"));
			Assert.Equal(2, BackendManager.GetPrescrizioni("RSSMRA80A01H501U").Count);
			// The phone records the push registration among the actions it has done.
			Assert.Contains("push registration YOUR_GCM_SENDER_ID", phone.Done);
		}

		[Fact]
		public void ForgotPasswordOpensTheResetPageAsAModalPageThatCloses()
		{
			Start();
			var screen = Do("tap password dimenticata?");
			var page = Assert.IsType<CambioPasswordPage>(RunningApp.MainPage.Navigation.ModalStack.Single());
			// Takes the screen line containing "web: " and drops that 5-character prefix to get
			// the reset address, which must answer with a success status.
			var address = screen.Split('\n').Single(l => l.Contains("web: ")).Trim().Substring(5);
			Assert.EndsWith("/reset_password.php", address);
			Assert.True(Get(address).IsSuccessStatusCode);
			Do("tap torna indietro");
			Assert.Empty(RunningApp.MainPage.Navigation.ModalStack);
		}

		[Fact]
		public void OfflineTheStoredHashLetsTheUserInAndAWrongPasswordDoesNot()
		{
			LoggedIn();
			// Points the backend at a local port expected to refuse connections. The reachability
			// check then reports no network, so the login must rely on the stored hash.
			System.Environment.SetEnvironmentVariable("RENTAZA_BACKEND", "http://127.0.0.1:9");
			Restart();
			// Only the password is typed after the restart. The tax code is expected to remain
			// from the earlier login.
			Do("type Password Password1");
			var screen = Do("tap accedi");
			Assert.IsType<MasterPage>(RunningApp.MainPage);
			Assert.Contains("attenzione non sei connesso alla rete", screen);
			Restart();
			Do("type Password Password2");
			Assert.Contains("Problemi di connettività", Do("tap accedi"));
			// Dismissing the connectivity alert must leave a new Logon page, not the one shown
			// before.
			var fresh = RunningApp.MainPage;
			Do("tap ok");
			Assert.IsType<Logon>(RunningApp.MainPage);
			Assert.NotSame(fresh, RunningApp.MainPage);
		}
	}
}
