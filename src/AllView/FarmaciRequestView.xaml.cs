/*
 * Loads the Farmaco records for the current user's code from the backend, lists them, and lets the
 * user pick some to pass to a prescription request page. The constructor sorts and filters the
 * records, then wires the button and list events. The tap and toggle handlers keep each item's
 * Selezionato flag in step with the row's ToggleButton. The IConfigurationSerializer members store
 * and restore nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Refractored.XamForms.PullToRefresh;

using RentaZa.AllView;
using RentaZa.BusinessObjects;
using RentaZa.PCL.CustomControls;
using RentaZa.Backend;
using RentaZa.MasterDetail;
using RentaZa.Utility;
using RentaZa.ViewModels;

namespace RentaZa.AllView
{
	public partial class FarmaciRequestView : ContentView, IConfigurationSerializer
	{
		ObservableCollection<FarmacoItemModel> listaFarmaci;
		public ObservableCollection<FarmacoItemModel> ListaFarmaci {
			get { return listaFarmaci; }
			set { listaFarmaci = value; }
		}

		public FarmaciRequestView ()
		{
			InitializeComponent ();

			((App)Application.Current).menuView.TopLine.IsVisible = true;

			List<Farmaco> FarmaciErogati = BackendManager.GetFarmaciErogati (((App)Application.Current).CurrentCF);

			ListaFarmaci = new ObservableCollection<FarmacoItemModel> ();

			// Rows are ordered newest first, the "prescritto" marker before any date. Any other
			// DataUltimoAcquisto value that is not in "dd MM yyyy" form, e.g. "05 03 2017", makes
			// ParseExact throw, and the view is never built.
			IOrderedEnumerable<Farmaco> ordinati = FarmaciErogati.OrderByDescending (x => x.DataUltimoAcquisto == "prescritto" ? DateTime.MaxValue : DateTime.ParseExact (x.DataUltimoAcquisto,"dd MM yyyy", System.Globalization.CultureInfo.InvariantCulture));

			foreach (Farmaco f in ordinati) {
				// A record is added if FarmacoComparer finds no match yet, or if the first listed
				// item with the same AIC is a "prescritto" one; since those sort first, later rows
				// sharing that AIC are still added.
				if ((!ListaFarmaci.Contains (f, new FarmacoComparer ())) 
					||(ListaFarmaci.Where(x=>x.AIC==f.AIC)).FirstOrDefault().DataUltimoAcquisto.Equals("prescritto"))
				{ 

					ListaFarmaci.Add (new FarmacoItemModel(f, selected:false));
				}
			}



			// An empty selection only shows an alert; otherwise this view is pushed onto the
			// history before the new page replaces the body content.
			richiestaPrescrizioneButton.Clicked += (object sender, EventArgs ea) => {
				List<FarmacoItemModel> selezionati = ListaFarmaci.Where (x => x.Selezionato).ToList ();
				if (selezionati.Count == 0) {
					Alert ();
					return;
				}
				RichiestaPrescrizionePage page = new RichiestaPrescrizionePage ();
				page.ListaFarmaciSelezionati = selezionati;
				page.Set ();
				HistoryManager.Push (this);
				((App)Application.Current).menuView.MenuLabel.Text = HelpManager.HEADER ["Richiedi farmaco"];
				((App)Application.Current).menuView.BodyAreaContentView.Content = page;
			};


			// Clearing the selection stops rows from staying highlighted; choices live in
			// Selezionato instead.
			FarmaciList.ItemSelected += (object sender, SelectedItemChangedEventArgs e) => {
				((ListView)sender).SelectedItem = null;
				return;
			};
			BindingContext = this;
		}

		public  async void Alert()
		{
			await HelpManager.ShowAlert("SelezionareFarmaci");
		} 


		public void FarmacoButton_Clicked(object sender, EventArgs e)
		{
			// CommandParameter carries the row's ChiaveUnivoca; a key with no matching item is
			// ignored.
			string itemId = (string)(sender as ToggleButton).CommandParameter;
		
			FarmacoItemModel item = ListaFarmaci.Where (x => x.ChiaveUnivoca == itemId).FirstOrDefault();
			if (item!=null) {
				item.Selezionato = (sender as ToggleButton).IsChecked;
			}
		}

		public void Item_Tap(object sender, EventArgs e)
		{
			FarmacoItemModel item = (FarmacoItemModel) ((ItemTappedEventArgs)e).Item;
			String id = item.ChiaveUnivoca;
			item.Selezionato = !item.Selezionato;

			if (e.GetType () != typeof(ToggleButton)) {
				// Finds the cell whose first grid child carries the tapped item's key and toggles
				// that button, so it shows the flag flipped above.
				foreach (ViewCell cell in ((ITemplatedItemsView<Cell>)sender).TemplatedItems) {
				
					if (((ToggleButton)((Grid)cell.View).Children [0]).CommandParameter.ToString().Equals(id)) { 
						((ToggleButton)((Grid)cell.View).Children [0]).Toggle ();
					}
				}
			}
		}


		/*implementazione di IConfigurationSerializer */
		public List<string> GetConfiguration()
		{

			// Returns an empty list, so there is no saved state.
			return new List<string> ();
		}
		public void SetConfiguration(List<string> configuration)
		{
		}

		/// <summary>
		/// Completes at once; there is nothing to reload.
		/// </summary>
		public async Task Refresh()
		{
		}
	}
}
