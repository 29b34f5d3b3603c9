/*
 * Shows a drug sheet. The constructor fills or collapses two header labels from the given Farmaco,
 * then starts GetDetails with its AIC code without awaiting it. GetDetails shows a loading
 * indicator and fetches the monograph JSON from BackendManager. It then rewrites the texts and key
 * names for display and binds the first Content entry to lstCaratteristiche as key/value pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
            
			// The label is collapsed only when both the description and the code are empty;
			// otherwise the description wins and the code is the fallback.
			if(String.IsNullOrEmpty(farmaco.DescrizioneGruppoDiEquivalenza) && String.IsNullOrEmpty(farmaco.CodiceGruppoDiEquivalenza)) {
				lblGruppoEquivalenza.HeightRequest = 0;
				lblGruppoEquivalenza.IsVisible = false;
			} else {
				lblGruppoEquivalenza.Text = String.IsNullOrEmpty(farmaco.DescrizioneGruppoDiEquivalenza) ? farmaco.CodiceGruppoDiEquivalenza : farmaco.DescrizioneGruppoDiEquivalenza;
			}
			if(String.IsNullOrEmpty(farmaco.DescrizioneAIC)) {
				lblAICDescr.HeightRequest = 0;
				lblAICDescr.IsVisible = false;
			} else {
				lblAICDescr.Text = farmaco.DescrizioneAIC;
			}
            
			// Not awaited: the constructor returns at once and the list fills when the download
			// finishes.
			GetDetails(farmaco.AIC);
		}

		void lstCaratteristiche_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			// Clearing the selection keeps a row from staying highlighted after a tap.
			lstCaratteristiche.SelectedItem = null;
		}

		private async void GetDetails(string code) {
			var menuView = (App.Current as App) ?.menuView;
			menuView.ShowLoading("Download dettagli farmaco");
			var itm = await BackendManager.RVE11_ProductMonographSearch(code, (App.Current as App).CurrentCF);

			if (itm != null) {
				// Each monograph text is lower-cased and HTML-decoded first, so tags and &nbsp; are
				// stripped as plain text; whitespace then collapses to one space. The texts are
				// cleaned one by one, so a decoded quote, bracket or line break stays inside its
				// JSON string.
				foreach (var text in itm.Descendants().OfType<JValue>().Where(x => x.Type == JTokenType.String).ToList())
				{
					var clean = System.Net.WebUtility.HtmlDecode(text.Value<string>().ToLower());
					clean = System.Text.RegularExpressions.Regex.Replace(clean, "<[^>]+>|&nbsp;", "").Trim();
					text.Value = System.Text.RegularExpressions.Regex.Replace(clean, "\\s+", " ");
				}
				// The whole JSON text, keys included, is title-cased and its underscores become
				// spaces, so a key content becomes Content, which the next line looks up.
				var scheda = JObject.Parse(CultureInfo.CurrentCulture.TextInfo.ToTitleCase(itm.ToString().ToLower()).Replace("_", " "));
				lstCaratteristiche.ItemsSource = scheda["Content"][0].ToObject<Dictionary<string, string>>();
			} else {
				HistoryManager.Pop();
			}
			 
            
			menuView?.HideLoading();
            
		}


	}
}
