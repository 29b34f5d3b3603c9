/*
 * Shows one Farmaco's details: labels with no data are collapsed, the price is formatted, and an
 * image is fetched from the backend by the AIC code. Set fills the labels and starts the fetch.
 * Both the model constructor and SetConfiguration call it. The farmaco can be serialized to JSON
 * and restored, and the Scheda button swaps the shared body area for a detail sheet.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RentaZa.BusinessObjects;
using RentaZa.Utility;
using Refractored.XamForms.PullToRefresh;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using RentaZa.Backend;

namespace RentaZa.AllView
{
	public partial class FarmacoDetailView : ContentView, IConfigurationSerializer
	{
		Farmaco farmaco;

		/// <summary>
		/// farmaco stays null here until SetConfiguration assigns it.
		/// </summary>
		public FarmacoDetailView ()
		{
			InitializeComponent ();
		}

		public FarmacoDetailView (Farmaco farmacoModel)
		{
			InitializeComponent ();

			farmaco = farmacoModel;
			Set ();

			var properties = RentaZa.Utility.AppInfoUtil.Get (((App)Application.Current).CurrentCF);
			Microsoft.Azure.Engagement.Xamarin.EngagementAgent.StartActivity ("Farmaco Dettaglio", properties, null);
		}

		void Set()
		{
			// The label is hidden only when both description and code are empty; zero height plus
			// invisibility collapses its space.
			if (string.IsNullOrEmpty (farmaco.DescrizioneGruppoDiEquivalenza) && string.IsNullOrEmpty (farmaco.CodiceGruppoDiEquivalenza)) {
				lblGruppoEquivalenza.HeightRequest = 0;
				lblGruppoEquivalenza.IsVisible = false;
			} else {
				// An empty description falls back to the code, as a missing one does.
				lblGruppoEquivalenza.Text = string.IsNullOrEmpty (farmaco.DescrizioneGruppoDiEquivalenza) ? farmaco.CodiceGruppoDiEquivalenza : farmaco.DescrizioneGruppoDiEquivalenza;
			}

			if (string.IsNullOrEmpty (farmaco.DescrizioneAIC)) {
				lblAICDescr.HeightRequest = 0;
				lblAICDescr.IsVisible = false;
			} else {
				lblAICDescr.Text = farmaco.DescrizioneAIC;
			}

			lblData.Text = farmaco.DataUltimoAcquisto;
			// For example, a Prezzo of 3.5 becomes "€3.50", using the current culture's decimal
			// separator.
			lblPrezzo.Text = String.Format ("€{0:0.00}", farmaco.Prezzo);

			GetDetails (farmaco.AIC);
		}

		/// <summary>
		/// Set starts this without awaiting it. The loading overlay stays up until the request
		/// returns. The image changes only when the result has both NOME_FILE and TIPO_DOC.
		/// </summary>
		async void GetDetails(string code){
			((App)Application.Current).menuView.ShowLoading ("Download dettagli farmaco");

			var data = await BackendManager.RVE10_ProductDetailSearch (code, ((App)Application.Current).CurrentCF);
			if (data != null && data ["NOME_FILE"] != null && data ["TIPO_DOC"] != null) {
				imgFarmaco.Source = ImageSource.FromUri (new Uri (String.Format(Backend.StaticVariables.Constants.ImageFarmaco, data["NOME_FILE"].ToString(), data["TIPO_DOC"].ToString())));
			}
			((App)Application.Current).menuView.HideLoading ();
		}

		void btnBack_Clicked (object sender, EventArgs e)
		{
			HistoryManager.Pop ();
		}

		void btnScheda_Clicked (object sender, EventArgs e)
		{
			// This view is pushed before the body is replaced, so a later Pop can return to it.
			HistoryManager.Push (this);
			((App)Application.Current).menuView.Selfie.IsVisible = false;
			((App)Application.Current).menuView.HelpButtonImage.IsVisible = false;
			((App)Application.Current).menuView.MenuLabel.Text = MasterDetail.HelpManager.HEADER ["Scheda farmaco"];

			((App)Application.Current).menuView.BodyAreaContentView.Content = new SchedaFarmacoView (farmaco);
		}

		public List<string> GetConfiguration ()
		{
			// Returns a single JSON entry, which SetConfiguration reads back at index 0 before
			// calling Set again.
			return new List<string>{ JsonConvert.SerializeObject (farmaco) };
		}

		public void SetConfiguration (List<string> configuration)
		{
			farmaco = JsonConvert.DeserializeObject<Farmaco> (configuration [0]);
			Set ();
		}

		public async Task Refresh ()
		{

		}
	}
}
