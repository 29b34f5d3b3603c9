using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Xamarin.Forms;
using RentaZa.BusinessObjects;
using Refractored.XamForms.PullToRefresh;
using RentaZa.Backend;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using System.Globalization;
using RentaZa.Utility;
using System.Net;

namespace RentaZa.AllView
{
    public partial class SchedaFarmacoView : ContentView
    {
		public SchedaFarmacoView (Farmaco farmaco)
		{
			InitializeComponent ();
            
			if(String.IsNullOrEmpty(farmaco.DescrizioneGruppoDiEquivalenza) && String.IsNullOrEmpty(farmaco.CodiceGruppoDiEquivalenza)) {
				// Height is zeroed along with hiding so the empty label takes no room in the
				// stack.
				lblGruppoEquivalenza.HeightRequest = 0;
				lblGruppoEquivalenza.IsVisible = false;
			} else {
				lblGruppoEquivalenza.Text = farmaco.DescrizioneGruppoDiEquivalenza ?? farmaco.CodiceGruppoDiEquivalenza;
			}
			if(String.IsNullOrEmpty(farmaco.DescrizioneAIC)) {
				lblAICDescr.HeightRequest = 0;
				lblAICDescr.IsVisible = false;
			} else {
				lblAICDescr.Text = farmaco.DescrizioneAIC;
			}
            
			GetDetails(farmaco.AIC);
		}

		void lstCaratteristiche_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			// Clearing the selection keeps rows from staying highlighted; the list is read-only.
			lstCaratteristiche.SelectedItem = null;
		}

		private async void GetDetails(string code) {
			var menuVm = (App.Current as App) ?.menuView;
			menuVm.ShowLoading("Download dettagli farmaco");
			var itm = await BackendManager.RVE11_ProductMonographSearch(code, (App.Current as App).CurrentCF);

			if (itm != null) {
				// The monograph JSON is lower-cased and HTML-decoded first, so tags and &nbsp; are
				// stripped as plain text; runs of whitespace then collapse to one space.
				var temp = System.Net.WebUtility.HtmlDecode(itm.ToString().ToLower());
				temp = System.Text.RegularExpressions.Regex.Replace(temp, "<[^>]+>|&nbsp;", "").Trim();
				temp = System.Text.RegularExpressions.Regex.Replace(temp, "\\s{2,}", " ");
				// Title-casing makes the lower-cased keys match "Content", and turns underscores
				// into spaces so the property names read as labels; the values are title-cased
				// too.
				var between = JObject.Parse(CultureInfo.CurrentCulture.TextInfo.ToTitleCase(temp.ToString().ToLower()).Replace("_", " "));
				lstCaratteristiche.ItemsSource = between["Content"][0].ToObject<Dictionary<string, string>>();
			} else {
				// A null result leaves the sheet empty, so the previous screen is shown instead.
				HistoryManager.Pop();
			}
			 
            
			menuVm?.HideLoading();
            
		}


	}
}
