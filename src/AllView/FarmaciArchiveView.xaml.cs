/*
 * Shows the archive of drugs dispensed to the current user, keyed by App.CurrentCF, and lets the
 * user open a drug's details or a request form. The constructor calls Refresh, which loads the
 * list from BackendManager, drops duplicates, sorts it newest first and binds it to FarmaciList.
 * Both navigation paths push this view onto HistoryManager before replacing the menu body content.
 * Help is shown once per user, tracked through Store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

using System.Globalization;
using Microsoft.Azure.Engagement.Xamarin;
using RentaZa.BusinessObjects;
using RentaZa.Backend;
using RentaZa.ViewModels;
using RentaZa.Utility;
using RentaZa.MasterDetail;

namespace RentaZa.AllView
{
	public partial class FarmaciArchiveView : ContentView, IConfigurationSerializer
	{
		public List<FarmacoItemModel> listafarmaci;
		public List<FarmacoItemModel> FarmaciSelected = new List<FarmacoItemModel>();

        public FarmaciArchiveView () 
		{
			InitializeComponent ();

            ((App)App.Current).menuView.TopLine.IsVisible = true;
            
			// Refresh has no await, so its body runs to completion before it returns; the
			// listafarmaci check below relies on that.
			Refresh ();
			FarmaciList.ItemTapped += (sender, e) => {
				// Pushing this view before replacing the body content lets the history return to
				// the archive.
				HistoryManager.Push (this);
				((App)App.Current).menuView.MenuLabel.Text = HelpManager.HEADER ["Dettagli farmaco"];
				((App)App.Current).menuView.BodyAreaContentView.Content = new FarmacoDetailView ((Farmaco)e.Item);
			};

			if (listafarmaci.Count == 0) {
				footer.IsVisible = false;
			}

            Dictionary<string, string> data = AppInfoUtil.Get(((App)App.Current).CurrentCF);

            EngagementAgent.StartActivity("Archivio Farmaci", data, null);
		}

		/// <summary>
		/// Opens the request form, first pushing this view so the user can come back.
		/// </summary>
		void OnRichiediFarmacoClicked (object sender, EventArgs args)
		{
			HistoryManager.Push (this);
            ((App)App.Current).menuView.MenuLabel.Text = HelpManager.HEADER ["Richiedi farmaco"];
			((App)App.Current).menuView.BodyAreaContentView.Content = new FarmaciRequestView ();
		}

		void OnAggiungiFarmacoClicked (object sender, EventArgs args)
		{
		}

		public List<string> GetConfiguration()
		{
			List<string> configuration = new List<string> ();
			return configuration;
		}

		public void SetConfiguration(List<string> configuration)
		{
		}
		public async Task Refresh()
		{
		    string cf = ((App) App.Current).CurrentCF;
			// The update control is hidden once a "FirstDownload" entry exists for this CF.
			if (Store.ContainsKey ("FirstDownload", cf)) {
				update.IsVisible = false;
			} else {
				update.IsVisible = true;
			}
			var listaFarmaciErogati = BackendManager.GetFarmaciErogati (((App)App.Current).CurrentCF);
			BindingContext = new FarmaciViewModel (this);

			listafarmaci = new List<FarmacoItemModel> (listaFarmaciErogati.Count);

			foreach (Farmaco farmaco in listaFarmaciErogati) {
				// A drug is skipped if the comparer finds it already listed, unless the first
				// listed item with the same AIC is marked "prescritto". In that case it is added
				// beside the prescription entry.
				if (!listafarmaci.Contains (farmaco, new FarmacoComparer ()) ||
				   listafarmaci.Where (x => x.AIC == farmaco.AIC).FirstOrDefault ().DataUltimoAcquisto.Equals ("prescritto")) {
					listafarmaci.Add (
						new FarmacoItemModel (
							farmaco, 
							false));
				}
			}

		    FarmaciList.ItemSelected += (sender,e) => ((ListView) sender).SelectedItem = null;

			// Every DataUltimoAcquisto but the "prescritto" marker, which sorts first, must match
			// "dd MM yyyy", or ParseExact throws. For example, "05 03 2017" sorts before "28 02 2017".
			FarmaciList.ItemsSource = listafarmaci.OrderByDescending (x => {
				return x.DataUltimoAcquisto == "prescritto" ? DateTime.MaxValue : DateTime.ParseExact (x.DataUltimoAcquisto, "dd MM yyyy", CultureInfo.InvariantCulture);
			});

			if (listaFarmaciErogati.Count > 0) {
				// Help appears only when drugs exist and the per-CF flag is missing or false, then
				// the flag is stored as true.
				if (!Store.ContainsKey ("FarmaciHelpShown", ((App)App.Current).CurrentCF) ||
				   !Store.Get<bool>("FarmaciHelpShown", ((App)App.Current).CurrentCF)) {
                    HelpManager.ShowHelp (this, "");
                    Store.Set<bool>("FarmaciHelpShown", true, ((App)App.Current).CurrentCF);
				}
			}
		}
	}
}
