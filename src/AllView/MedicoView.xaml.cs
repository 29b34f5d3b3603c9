/*
 * Shows the current user's doctor. It looks the doctor up through the backend by the "medicoCRM"
 * value saved for the current CF, then fills in the name and adds one StudioMedicoView per entry
 * in "amb". Contact details are read from the "medicoContatti" JSON in the same per-CF store.
 * Selecting a contact or pressing the button pushes this view onto the history and replaces the
 * menu body with SelezioneContacts.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using System.Linq;
using RentaZa.Backend;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using RentaZa.BusinessObjects;
using RentaZa.Utility;
using RentaZa.ViewModels;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Azure.Engagement.Xamarin;
using RentaZa.MasterDetail;

namespace RentaZa.AllView
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MedicoView : ContentView, IConfigurationSerializer
	{
		Persona doctor;

		public ObservableCollection<ContattoModel> ListaContattiMedico { get; set;}

		public bool noData;

		public MedicoView()
		{
			InitializeComponent();
			// Set is async void, so the constructor continues immediately and the help check and
			// activity start run before the doctor data arrives.
			Set();
            
			// The help is shown once per CF: it appears when the flag is missing or false, and the
			// flag is then stored as true.
			if (!Backend.Store.ContainsKey("MedicoHelpShown", ((App)Xamarin.Forms.Application.Current).CurrentCF) || !Backend.Store.Get<bool>("MedicoHelpShown", ((App)Xamarin.Forms.Application.Current).CurrentCF))
			{
                HelpManager.ShowHelp(this, ""); Backend.Store.Set<bool>("MedicoHelpShown", true, ((App)Xamarin.Forms.Application.Current).CurrentCF);
			}

			var p = AppInfoUtil.Get(((App)Xamarin.Forms.Application.Current).CurrentCF);
			EngagementAgent.StartActivity("Medico", p, null);
            
		}

		public async void Set()
		{
			var cf = ((App)Application.Current).CurrentCF;
			JObject doctorData = await BackendManager.RVE15_PhysicianSearchCRM(Store.Get<string>("medicoCRM",cf),cf, false);
			// Only the first element of "dati" is used.
			if (doctorData != null && doctorData["dati"] != null && doctorData["dati"].Count() > 0)
			{
				Medico = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(doctorData["dati"][0]["nm"].Value<string>().ToLower() + " " + doctorData["dati"][0]["cn"].Value<string>().ToLower());
				// Indexes start at 1, so the first studio gets 1.
				int studioCounter = 1;
				foreach (var studio in doctorData["dati"][0]["amb"])
				{
					SetStudio(studio, studioCounter);
					studioCounter++;
				}
				Refresh();
				// This handler is attached only when data was found.
				ContattiListMedico.ItemSelected += async (sender,e) => { await OpenEditContatti(); };
			}
			else
			{
				BodyArea.IsVisible = false;
				FooterArea.IsVisible = false;
				// No data hides the body and footer and leaves the contact list unset.
				noData = true;
                await HelpManager.ShowAlert("No medico");
			}
            
			BindingContext = this;
		}

		public void SetStudio(JToken studio, int idx)
		{
			var layout = new StudioMedicoView(studio, idx);
			studioLayout.Children.Add(layout);
		}

		public async Task Refresh()
		{
			var cf = ((App)Application.Current).CurrentCF;
			// Without stored contacts this returns early, so ListaContattiMedico can still be
			// null; OpenEditContatti checks for that.
			if (!Store.ContainsKey("medicoContatti", cf)) return;
			doctor = JsonConvert.DeserializeObject<Persona>(Store.Get<string>("medicoContatti",cf));
			if (ListaContattiMedico == null)
            {
				ListaContattiMedico = new ObservableCollection<ContattoModel>();
			}
			else
			{
				ListaContattiMedico.Clear();
			}
			if (doctor.Cellulare != "") ListaContattiMedico.Add(new ContattoModel(0,"cellulare", doctor.Cellulare,""));
			if (doctor.Email != "") ListaContattiMedico.Add(new ContattoModel(1,"e-mail", doctor.Email, ""));
			// The button stays visible with the "add" label while either contact is missing, and
			// is hidden only when both are present.
			if (string.IsNullOrEmpty(doctor.Cellulare) || string.IsNullOrEmpty(doctor.Email)) btnEditContatti.Text = HelpManager.HEADER["Aggiungi modalità di contatto"];
			else btnEditContatti.IsVisible = false;
			ContattiListMedico.ItemsSource = ListaContattiMedico;
		}

		public string Medico { get { return medico.Text; } set { medico.Text = value; } }

		public async void AggiungiContatto_Clicked(object sender, EventArgs e)
		{
			await OpenEditContatti();
		}

		private async Task OpenEditContatti()
		{
			await HelpManager.ShowAlert("AlertAggiuntaContatto");
			// This view is pushed before the body is replaced, so history can return here.
			HistoryManager.Push(this);
			((App)Xamarin.Forms.Application.Current).menuView.MenuLabel.Text = ListaContattiMedico != null && ListaContattiMedico.Count > 0 ? HelpManager.HEADER["Modifica modalità di contatto"] : HelpManager.HEADER["Aggiungi modalità di contatto"];
			((App)Application.Current).menuView.BodyAreaContentView.Content = new SelezioneContacts();
		}
        
		/// <summary>
		/// There is no configuration to save: this returns an empty list, and SetConfiguration
		/// ignores its input.
		/// </summary>
		public List<string> GetConfiguration() {
			return new List<string>();
		}

		public void SetConfiguration(List<string> configuration) {}
	}
}
