/*
 * Shows the current user's prescriptions, identified by the app's CurrentCF, as a list of tappable
 * elements with summary counts, and routes navigation to the medicine archive, the request form or
 * a prescription's detail. Each navigation pushes this view onto HistoryManager before replacing
 * the menu body content and header label. Refresh rebuilds the list and counters from
 * BackendManager data and is called once from the constructor.
 */
using Microsoft.Azure.Engagement.Xamarin;
using RentaZa.Backend;
using RentaZa.BusinessObjects;
using RentaZa.MasterDetail;
using RentaZa.Utility;
using RentaZa.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Forms.Xaml.Extensions;

namespace RentaZa.AllView
{	public partial class RicetteView : ContentView, IConfigurationSerializer
	{	public RicetteView()
		{	InitializeComponent ();
			Refresh();

			// Help is shown only while the per-user flag is missing or false, then stored as true
			// so it appears once for each CurrentCF.
			if(!Store.ContainsKey("RiccetteHelpShown", ((App)Application.Current).CurrentCF) || !Store.Get<bool>("RiccetteHelpShown", ((App)Application.Current).CurrentCF))
			{	HelpManager.ShowHelp(this, "");
				Store.Set<bool>("RiccetteHelpShown", true, ((App)Application.Current).CurrentCF); 
			}

			// Starts an engagement activity for this screen, tagged with the app info properties
			// of the current user.
			Dictionary<string, string> prop = AppInfoUtil.Get(((App)Application.Current).CurrentCF);
			EngagementAgent.StartActivity("Lista Ricette", prop);
		}
		async void ButtonFarmaci_Clicked(object sender, EventArgs e)
		{	HistoryManager.Push(this);

			((App)Application.Current).menuView.MenuLabel.Text = HelpManager.HEADER["Archivio farmaci"];
			
			FarmaciArchiveView farmacivw;
			((App)Application.Current).menuView.BodyAreaContentView.Content = farmacivw=new FarmaciArchiveView();

			// With no medicines in the archive, an alert is shown and the history entry pushed
			// above is popped again.
			if(farmacivw.listafarmaci.Count()==0)
			{	await HelpManager.ShowAlert("NoFarmaci");
				HistoryManager.Pop();
			}
		}
		void ButtonRichiedi_Clicked(object sender, EventArgs e)
		{	HistoryManager.Push(this);

			((App)Application.Current).menuView.MenuLabel.Text = HelpManager.HEADER["Richiedi farmaco"];
			((App)Application.Current).menuView.BodyAreaContentView.Content = new FarmaciRequestView();
		}
		public void AddRicetta(Prescrizione ricetta)
		{	RicettaElementView el = new RicettaElementView(ricetta, Tap);
			RicetteList.Children.Add(el);
		}
		/// <summary>
		/// v is cast to RicettaElementView, so only those elements may be passed.
		/// </summary>
		public void Tap(ContentView v)
		{	HistoryManager.Push(this);
			((App)Application.Current).menuView.MenuLabel.Text = HelpManager.HEADER["Dettaglio della ricetta"];
			
			((App)Application.Current).menuView.BodyAreaContentView.Content = new RicettaView(((RicettaElementView)v).prescrizione);
		}
		/// <summary>
		/// The view keeps no configuration: it returns an empty list and ignores any list it is
		/// given.
		/// </summary>
		public List<string> GetConfiguration()
		{	return new List<string>();
		}
		public void SetConfiguration(List<string> configuration)
		{}
		public async Task Refresh()
		{	RicetteList.Children.Clear();

			List<Prescrizione> ricette = BackendManager.GetPrescrizioni(((App)Application.Current).CurrentCF);

			BindingContext = new FarmaciViewModel(this);
	
			// Example: 3 Disponibile and 0 InCarico show "3", while the suspended cells are
			// restyled and their label and count blanked.
			int ric_attive = ricette.Where(x=>x.Stato==StaticVariables.StatiPrescrizione.Disponibile).Count();
			int ric_sospese = ricette.Where(x=>x.Stato==StaticVariables.StatiPrescrizione.InCarico).Count();

			gridN1.Text = ric_attive.ToString();
			gridN2.Text = ric_sospese.ToString();

			if (ric_sospese == 0)
			{	gridRicAttive2.Padding = new Thickness(2, 4, 0, 4);
				gridRicSospese1.Padding = new Thickness(0, 4, 0, 4);
				gridRicSospese2.Padding = new Thickness(0, 4, 2, 4);

				gridRicSospese1.BackgroundColor = Color.FromHex("#196896");
				gridRicSospese2.BackgroundColor = Color.FromHex("#196896");

				gridRicette3.Margin = new Thickness(4, 0, 0, 2);
				gridSospese3.Margin = new Thickness(0, 0, 0, 2);
				gridSospese4.Margin = new Thickness(0, 0, 0, 2);

				gridLabel2.Text = "";
				gridN2.Text = "";
			}
			
			// Sorting by DataPrescrizione ascending and then reversing puts the newest
			// prescriptions first.
			var list1 = ricette.Where(x=>x.Stato==StaticVariables.StatiPrescrizione.Disponibile || x.Stato==StaticVariables.StatiPrescrizione.InCarico).OrderBy(x=>x.DataPrescrizione).Reverse();
			foreach(Prescrizione r1 in list1)
				AddRicetta(r1);

			// The buttons are hidden while no medicines have been dispensed, and shown again once
			// a later refresh finds some.
			if(BackendManager.GetFarmaciErogati(((App)Application.Current).CurrentCF).Count() == 0)
			{	buttons.IsVisible = false;
			}
			else
			{	buttons.IsVisible = true;
			}
		}
	}
}
