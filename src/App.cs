using System;
using System.Collections.Generic;
using PerpetualEngine.Storage;
using RentaZa.Backend;
using static RentaZa.Backend.StaticVariables;
using RentaZa.MasterDetail;
using RentaZa.Utility;
using Xamarin.Forms.Platform.Android;
using Microsoft.Azure.Engagement.Xamarin;
using RentaZa.AllView;
using RentaZa.SSO;

namespace RentaZa
{
	public class App : Xamarin.Forms.Application
	{
		public MasterDetailView menuView;
		public Stack<HistoryItem> NavigationHistory;
		public Func<bool> NotificationsRegisterFunc;
		public string deviceType;
		public bool notificationSemaphore = false;

		/// <summary>
		/// not a static property to avoid memory leaks
		/// </summary>
		/// <value>The current cf.</value>
		public string CurrentCF { get; set; }
		public object EngagementAgentUtils { get; private set; }


		public App()
		{
		}

		protected override void OnStart()
		{
			// Terms acceptance is checked first; a missing key counts as not accepted, so a fresh
			// install always lands on AccettazioneTerminiPage. The tutorial follows until NoTutorial
			// is stored, then the login.
			if (!Store.ContainsKey("AccettazioneTermini", "allusers") || !Store.Get<bool>("AccettazioneTermini", "allusers"))
				MainPage = new AccettazioneTerminiPage();
			else if (!Store.ContainsKey("NoTutorial", "allusers") || !Store.Get<bool>("NoTutorial", "allusers"))
				MainPage = new TutorialPage();
			else
				MainPage = new Logon();
		}

		protected override void OnSleep()
		{
			EngagementAgent.EndActivity();
		}

		protected override void OnResume()
		{
			EngagementAgent.StartActivity("Resume");
			// Only a logged-in MasterPage is checked on resume; login and terms pages are left as
			// they are.
			if (MainPage != null && MainPage.GetType() == typeof(MasterPage))
			{
				// Result 2 falls through with no action, keeping the current page.
				switch (VerifyToken())
				{
							case 0: /*vai al login*/
								// History is cleared so back navigation cannot return to pages of
								// the expired session.
								if (NavigationHistory != null)
									NavigationHistory.Clear();
								SwitchMainPage.Switch(new Logon());
								break;          
							case 1: /*vai al login con ack*/
								SwitchMainPage.Switch(new Logon(true));
								break;
				}
			}
		}

		/// <summary>
		/// if is in timeout piloads the app with LOGIN view, else if the data is older than ForceRefreshInMinutes, refreshes the data
		/// </summary>
		/// <returns><c>0</c>: go to login, <c>1</c>: refresh pages, <c>2</c>: do nothing</returns>
		byte VerifyToken()
		{
			// After a restart CurrentCF is empty, so it is restored from the stored previousCF
			// before the token is looked up.
			if (string.IsNullOrEmpty(((App)Current).CurrentCF) && Store.ContainsKey("previousCF", "allusers"))
				((App)Current).CurrentCF = Store.Get<string>("previousCF", "allusers");
			
			if (!string.IsNullOrEmpty(((App)Current).CurrentCF) && !string.IsNullOrEmpty(BackendManager.GetToken(((App)Current).CurrentCF)))
			{
				var tokenTime = BackendManager.GetTokenTime(((App)Current).CurrentCF);
				// A MinValue token time skips both checks and ends in the final return 0.
				if (tokenTime != DateTime.MinValue)
				{
					var timeSpan = DateTime.Now - tokenTime;
					// Hitting the timeout exactly also logs out, since the comparison is >=.
					if (timeSpan.TotalMinutes >= Constants.LoginTimeoutInMinutes)
					{
						BackendManager.Logout(((App)Current).CurrentCF);
						((App)Current).CurrentCF = null;
						return 0;
					}
					var lastUpdateTime = BackendManager.GetLastUpdate(((App)Current).CurrentCF);
					if (lastUpdateTime != DateTime.MinValue)
					{
						timeSpan = DateTime.Now - lastUpdateTime;
						// The refresh check runs only when the session has not timed out; no
						// recorded update time means no refresh.
						if (timeSpan.TotalMinutes > Constants.ForceRefreshInMinutes)
							return 1;
						else
							return 2;
					}
					else
						return 2;
				}
			}
			// No CF or no token means the user must log in again.
			return 0;
		}

		public async void NotificationReceived(string title, string message)
		{
			// The flag drops notices that arrive while one is still being shown or reloaded; such
			// notices are lost, not queued.
			if (!notificationSemaphore)
			{
				notificationSemaphore = true;
				await Current.MainPage.DisplayAlert(title, message, "OK");
				if (menuView != null)
				{
					menuView.ShowLoading("aggiornamento in corso...");
					var token = BackendManager.GetToken(this.CurrentCF);
					await BackendManager.RetrieveData(this.CurrentCF, token, null);
					// The body content must implement IConfigurationSerializer, or the cast
					// throws.
					await ((IConfigurationSerializer)menuView.BodyAreaContentView.Content).Refresh();
					menuView.HideLoading();
				}
				// If an await above throws, this line is never reached and all later notices are
				// ignored.
				notificationSemaphore = false;
			}
		}
	}
}
