using System;
using System.Collections.Generic;
using RentaZa.AllView;
using RentaZa.Backend;
using RentaZa.SSO;
using RentaZa.Utility;
using Xamarin.Forms;

namespace RentaZa.MasterDetail
{
	/// <summary>
	/// The logged-in shell: a MasterDetailView with the side menu, landing on the screen that
	/// HomePageManager picks; the hardware back button closes a shown pharmacy detail, else goes
	/// back through the history. Logon's "Refresh" reloads the screen on view while this shell is shown.
	/// </summary>
	public class MasterPage : ContentPage
	{
		MasterDetailView view;

		public MasterPage()
		{
			var app = (App)Application.Current;
			app.NavigationHistory = new Stack<HistoryItem>();
			view = new MasterDetailView();
			app.menuView = view;
			view.BodyAreaContentView.Content = new EmptyView();
			Content = view;

			AddScreen("ic_menu_calendario.png", "Ricette", typeof(RicetteView), true, false);
			AddScreen("ic_menu_archivio.png", "Archivio farmaci", typeof(FarmaciArchiveView), true, true);
			AddScreen("ic_menu_medico.png", "Profilo del medico", typeof(MedicoView), true, true);
			AddScreen("ic_menu_farmacie.png", "Farmacie", typeof(FarmacieView), false, true);
			AddScreen("ic_menu_settings.png", "Impostazioni", typeof(ProfiloMenuView), false, true);
			AddScreen("icona_info.png", "Termini e privacy", typeof(TerminiPrivacyView), false, true);
			AddScreen("ic_menu_scopri.png", "Credits", typeof(CreditsView), false, true);
			view.AddMenuItem("", "esci", true, null, async (contentView) =>
			{
				if (await HelpManager.ShowAction("Uscire") == "sì")
				{
					BackendManager.Logout(app.CurrentCF);
					await SwitchMainPage.Switch(new Logon());
				}
			});

			HomePageManager.Set(view);
			MessagingCenter.Subscribe<string>(this, "Refresh", async (sender) =>
			{
				if (app.MainPage == this)
					await ((IConfigurationSerializer)view.BodyAreaContentView.Content).Refresh();
			});
		}

		/// <summary>
		/// A menu entry for a screen: its caption in the header, the help button where the screen
		/// has help, no selfie, and a new history.
		/// </summary>
		void AddScreen(string icon, string caption, Type type, bool help, bool topLine)
		{
			view.AddMenuItem(icon, caption, false, type, (contentView) =>
			{
				view.MenuLabel.Text = HelpManager.HEADER[caption];
				view.MenuLabel2.IsVisible = false;
				view.Selfie.IsVisible = false;
				view.HelpButtonImage.IsVisible = help;
				view.HelpButtonImage.Source = "help.png";
				view.TopLine.IsVisible = topLine;
				HistoryManager.Clear();
			});
		}

		/// <summary>
		/// The header of the profile picture screen that the selfie opens, as the settings menu
		/// opens it.
		/// </summary>
		public void ActionImpostazioni(MasterDetailView view, ContentView contentView)
		{
			HistoryManager.Push(view.BodyAreaContentView.Content);
			view.MenuLabel.Text = HelpManager.HEADER["Immagine profilo"];
			view.Selfie.IsVisible = false;
			view.HelpButtonImage.IsVisible = true;
			view.HelpButtonImage.Source = "help.png";
		}

		protected override bool OnBackButtonPressed()
		{
			var farmacie = view.BodyAreaContentView.Content as FarmacieView;
			if (farmacie != null && farmacie.IsDetailShown)
				return farmacie.HideDetail();
			if (((App)Application.Current).NavigationHistory.Count > 0)
			{
				HistoryManager.Pop();
				return true;
			}
			return base.OnBackButtonPressed();
		}
	}
}
