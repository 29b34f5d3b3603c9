/*
 * Loads the stored contact data of the current person (a JSON `Persona` under "medicoContatti",
 * keyed by the current CF) and shows its phone and email as a two-row bindable list. The OK
 * handler validates both rows and trims them, then writes the object back under the same key and
 * sends one engagement event per filled-in field before popping the history. The configuration
 * members keep no state.
 */
using Microsoft.Azure.Engagement.Xamarin;
using Newtonsoft.Json;
using RentaZa.BusinessObjects;
using RentaZa.Utility;
using RentaZa.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XLabs.Forms.Controls;
using RentaZa.MasterDetail;
using RentaZa.Backend;

namespace RentaZa.AllView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelezioneContacts : ContentView, IConfigurationSerializer
    {
        /// <summary>
        /// Holds exactly two rows, Id 0 for the phone and Id 1 for the email; the OK handler finds
        /// them by these Ids.
        /// </summary>
        public ObservableCollection<ContattoModel> ListaContatti { get; set; }

        /// <summary>
        /// Deserialized once in the constructor; the OK handler changes this same instance and
        /// serializes it back.
        /// </summary>
        private Persona medico;

        public SelezioneContacts()
        {
            new ExtendedViewCell();
            InitializeComponent();

            ((App)Application.Current).menuView.TopLine.IsVisible = true;

            string MedicoContatti = Store.Get<string>("medicoContatti", ((App)Application.Current).CurrentCF);
            medico = JsonConvert.DeserializeObject<Persona>(MedicoContatti);
            // Null fields become empty strings, which both validators accept as a blank field.
            string tel = medico.Cellulare ?? "";
            string mail = medico.Email ?? "";

            ListaContatti = new ObservableCollection<ContattoModel>();
            ListaContatti.Add(new ContattoModel(0, "cellulare", tel,""));
            ListaContatti.Add(new ContattoModel(1, "e-mail", mail,""));


            // Clearing the selection right away keeps a tapped row from staying highlighted.
            ContattiList.ItemSelected += (sender, e) =>
            {
                ((ListView)sender).SelectedItem = null;
            };
       
            var gestureRecognizer = new TapGestureRecognizer();
            gestureRecognizer.Tapped += (s, e) =>
            {
                HistoryManager.Pop();

            };




            // XAML bindings, such as the list source `ListaContatti`, resolve against this view.
            BindingContext = this;
        }

        async void OnSelezioneContactsOkClicked(object sender, System.EventArgs args)
        {
            // Email is checked before phone, so only the first failure is alerted, and nothing is
            // saved while either is invalid.
            if (!IsValidEmail(ListaContatti.Where(x => x.Id == 1).FirstOrDefault().Contact))
            {
                await HelpManager.ShowAlert("MailSbagliata");
                return;
            }
            if (!IsValidTel(ListaContatti.Where(x => x.Id == 0).FirstOrDefault().Contact))
            {
                await HelpManager.ShowAlert("TelefonoSbagliato");
                return;
            }

            Dictionary<string, string> eventDim = AppInfoUtil.Get(((App)Application.Current).CurrentCF);

            medico.Cellulare = ListaContatti.Where(x => x.Id == 0).FirstOrDefault().Contact.Trim();
            medico.Email = ListaContatti.Where(x => x.Id == 1).FirstOrDefault().Contact.Trim();

            Store.Set<string>("medicoContatti", JsonConvert.SerializeObject(medico), ((App)Application.Current).CurrentCF);

            // An event is sent only for a field that is filled in.
            if (!string.IsNullOrEmpty(medico.Cellulare))
                EngagementAgent.SendEvent("Aggiunto contatto telefonico", eventDim);
            if (!string.IsNullOrEmpty(medico.Email))
                EngagementAgent.SendEvent("Aggiunto contatto email", eventDim);

            HistoryManager.Pop();
        }

        public List<string> GetConfiguration()
        {
            return new List<string>();
        }

        public void SetConfiguration(List<string> configuration)
        {
        }

        public async Task Refresh()
        {
        }

        public static bool IsValidEmail(string email)
        {
            email = email.Trim();
            Regex rx = new Regex(@"^([0-9a-zA-Z]([-\.\w]*[0-9a-zA-Z])?@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,63})$");
            return string.IsNullOrEmpty(email) || rx.IsMatch(email);
        }
        public static bool IsValidTel(string tel)
        {
            // Only digits, spaces and '+' are allowed, and a blank value is valid. "12345678"
            // fails with 8 digits; "0039 333 1234567" loses "0039" and passes with 10.
            tel = tel.Trim();
            Regex rx = new Regex(@"^[\d \+]+$");
            if (string.IsNullOrEmpty(tel))
                return true;

            tel = tel.Trim();
            if (tel.StartsWith("+39"))
                tel = tel.Substring(3);
            if (tel.StartsWith("+0039"))
                tel = tel.Substring(5);
            if (tel.StartsWith("0039"))
                tel = tel.Substring(4);

            // Length is checked after the prefix is removed, without the spaces. For example,
            // "+39 333 123 4567" becomes " 333 123 4567", which counts 10 characters and passes.
            return (rx.IsMatch(tel) && tel.Replace(" ", "").Length >= 9 && tel.Replace(" ", "").Length <= 11);
        }
    }
}
