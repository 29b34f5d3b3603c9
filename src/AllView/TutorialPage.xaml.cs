using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RentaZa.AllView
{
	public partial class TutorialPage : ContentPage
	{
		#region VariabiliViewModel
		public ViewModels.TutorialViewModel ViewModel
		{
			get
			{
				return BindingContext as ViewModels.TutorialViewModel;
			}
		}
		#endregion

		#region Costruttore, ridefinizioni
		public TutorialPage()
		{
			BindingContext = new ViewModels.TutorialViewModel();
			InitializeComponent();

			// The BindingContext must be set before this line, since ViewModel reads it back with
			// "as" and is null if the context is something else.
			CarouselTutorial.ItemsSource = ViewModel.ItemsList;
			CarouselTutorial.PositionChanged += CarouselTutorial_PositionSelected;
			// Aggiunge gli indicatori di posizione.
			foreach(var x in ViewModel.ItemsList)
			{
				// The first dot starts coloured because position zero is shown first, before any
				// PositionChanged fires.
				StkIndicator.Children.Add(new BoxView
				{
					BackgroundColor = StkIndicator.Children.Count == 0 ? Color.FromHex("#046a90") : Color.Gray,
					Margin = 4,
					HeightRequest = 8,
					WidthRequest = 10
				});
			}
		}
		#endregion

		#region Gestione Eventi
		/// <summary>
		/// Reazione al tocco del pulsante BtnNext
		/// </summary>
		/// <param name="sender">Mittente dell'evento</param>
		/// <param name="e">Argomenti dell'evento</param>
		async void BtnNext_Clicked(object sender, EventArgs e)
		{
			// Only on the last page is the choice saved and sign-in opened; elsewhere the button
			// just moves on by one page.
			if (CarouselTutorial.Position == ViewModel.ItemsList.Count - 1)
			{
				// Segna come già mostrato il tutorial.
				Backend.Store.Set<Boolean>("NoTutorial", TglNoTutorial.IsChecked,"allusers");
				// Apre la pagina di Logon.
				await SwitchMainPage.Switch(new SSO.Logon(false));
			}
			else
			{
				// Avanti. +1 alla posizione corrente del CarouselView.
				CarouselTutorial.Position++;
			}
		}

		/// <summary>
		/// Runs on every page change, including the Position++ done by BtnNext_Clicked, so the
		/// label and the toggle stay in step with the page.
		/// </summary>
		private void CarouselTutorial_PositionSelected(object sender, PositionChangedEventArgs e)
		{
			if (CarouselTutorial.Position == ViewModel.ItemsList.Count - 1)
			{
				// E' l'ultima voce, mostra il tasto per far saltare alla fine dei
				// tutorial.
				StkNoTutorial.IsVisible = true;
				// Cambia l'etichetta del pulsante.
				BtnNext.Text = "All'applicazione";
			}
			else
			{
				// Nasconde il tasto che faceva saltare alla fine dei tutorial.
				StkNoTutorial.IsVisible = false;
				// Cambia l'etichetta del pulsante.
				BtnNext.Text = "Avanti";
			}

			/* Aggiorna gli indicatori di posizione. Tutti fino alla posizione
			 * corrente saranno attivi.
			 */
			for(Int32 x=0; x<=CarouselTutorial.Position; x++)
			{
				// The first loop colours every dot up to and including the current position, so
				// the dots fill in as progress rather than marking one page; indexes rely on one
				// dot per item, as the constructor adds.
				StkIndicator.Children[x].BackgroundColor = Color.FromHex("#046a90");
			}
			/* Tutti da CarouselTutorial.Position+1 fino alla fine
			 * saranno disattivi.
			 */
			for(Int32 x = CarouselTutorial.Position+1; x<ViewModel.ItemsList.Count; x++)
			{
				StkIndicator.Children[x].BackgroundColor = Color.Gray;
			}
		}
		#endregion
	}
}
