/*
 * Chooses the home content for the current user and fills the header from stored patient data. Set
 * reads prescriptions, dispensed drugs and the "RVE18" JSON document from the per-user store, then
 * extracts the patient's given and family names. It shows RicetteView if any prescription is
 * Disponibile or InCarico. Otherwise it shows HomePageView if any drug was dispensed, and
 * HomePage2View if not. Header label, help icon, selfie and top line are set to match the chosen
 * screen.
 */
using System;
using System.Linq;
using RentaZa.BusinessObjects;
using RentaZa.Backend;
using Xamarin.Forms;
using Newtonsoft.Json.Linq;

namespace RentaZa.MasterDetail
{
	public class HomePageManager
	{
		public static void Set(MasterDetailView view){
			var lista = BackendManager.GetPrescrizioni(((App)App.Current).CurrentCF);
			var listaD = BackendManager.GetFarmaciErogati (((App)App.Current).CurrentCF); 
			var rve18 = JObject.Parse(Backend.Store.Get< string>("RVE18",((App)App.Current).CurrentCF));
			var nome="";
			var cognome = "";
			try{
				JToken patient;
				// The Patient object is found either as an "entry" item carrying resourceType
				// itself, or nested under an item's "resource". Any missing field or empty match
				// throws, and the catch leaves both names empty.
				if (rve18 ["entry"].Where(x=>x["resourceType"]!=null&&x ["resourceType"].Value<string>() == "Patient").Any())
					patient = rve18 ["entry"].Where (x => x ["resourceType"] != null && x ["resourceType"].Value<string> () == "Patient").First ();
				else 
					patient=rve18 ["entry"].Where (x => x["resource"]["resourceType"].Value<string> () == "Patient").First ()["resource"]; 
				
				// Lowering first matters because ToTitleCase leaves all-upper-case words
				// unchanged: "MARIO" becomes "mario", then "Mario".
				nome =System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase (patient ["name"] [0] ["given"] [0].Value<string> ().ToLower ());
				cognome = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase (patient ["name"] [0] ["family"].Value<string> ().ToLower ());

			}
			catch(Exception){
			}
			view.NomeUtente.Text=nome;
			view.CognomeUtente.Text=cognome;

			

			// With an active prescription the header shows the "Ricette" title instead of the
			// user's name, and the selfie is hidden. The return skips the two fallbacks.
			if (lista.Where (x => x.Stato == StaticVariables.StatiPrescrizione.Disponibile || x.Stato == StaticVariables.StatiPrescrizione.InCarico).Count () > 0) {
				((App)App.Current).menuView.BodyAreaContentView.Content = new AllView.RicetteView ();
				view.MenuLabel.Text = HelpManager.HEADER ["Ricette"];
				view.HelpButtonImage.IsVisible = true;
				view.Selfie.IsVisible = false;
				view.TopLine.IsVisible = false;
				return;
			}
			if (listaD.Count > 0) {
				((App)App.Current).menuView.BodyAreaContentView.Content = new AllView.HomePageView ();
				SetNomeCognome (view, nome, cognome);
				view.HelpButtonImage.IsVisible = true;
				view.Selfie.IsVisible = true;
				view.TopLine.IsVisible = false;
				return;
			}
			((App)App.Current).menuView.BodyAreaContentView.Content = new AllView.HomePage2View ();
			SetNomeCognome (view, nome, cognome);
			view.HelpButtonImage.IsVisible = true;
			view.Selfie.IsVisible = true;
		}

		public static void SetNomeCognome(MasterDetailView view,string nome, string cognome){
			view.MenuLabel.Text = nome+" "+cognome;
		}
	}
}
