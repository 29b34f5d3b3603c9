/*
 * Shows the last step of a prescription request: the medicines given in ListaFarmaciSelezionati
 * are listed, the user can remove some, and then picks a contact mode built from the doctor's
 * stored contact data. ListaFarmaciSelezionati must be assigned before Set runs, either directly
 * or through SetConfiguration. Set copies the list, loads the patient name and the doctor through
 * GetDatiInvio, and adds one tappable button per available channel. Tapping a button animates it,
 * may show an alert, and then calls SendRichiestaPrescrizione, which builds a bulleted message
 * from the current list and dials, texts, emails or shares it through an Android intent.
 */
using RentaZa.BusinessObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RentaZa.Utility;
using RentaZa.Backend;
using RentaZa.MasterDetail;
using PerpetualEngine.Storage;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RentaZa.AllView;
using RentaZa.PCL.CustomControls;
using Xamarin.Forms.Internals;
using RentaZa.ViewModels;

using System.Collections.ObjectModel;
using Plugin.Messaging;
using Android.Content;
using Android.Provider;

namespace RentaZa.AllView
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
    /// <summary>
    /// Pagina Finale di invio richiesta ricetta medica
    /// </summary>
	public partial class RichiestaPrescrizionePage : ContentView,  IConfigurationSerializer
	{
        
        /// <summary>
        /// Backing field of ListaFarmaci, the list that is both displayed and sent. Set rebuilds
        /// it.
        /// </summary>
        ObservableCollection<FarmacoItemModel> listaFarmaci;
        /// <summary>
        /// Input list. Set copies it, so removals on screen leave this list unchanged, and it is
        /// the only thing GetConfiguration saves.
        /// </summary>
        public List<FarmacoItemModel> ListaFarmaciSelezionati
        {
            get;
            set;
        }
        /// <summary>
        /// Filled by GetDatiInvio from the stored patient record. If parsing fails they keep their
        /// previous values, and string.Format writes a null one as empty text.
        /// </summary>
        string nome, cognome;
        /// <summary>
        /// Set reads Telefono, Cellulare and Email right after GetDatiInvio, so it has to be
        /// assigned by then.
        /// </summary>
        Persona medico;

        ObservableCollection<FarmacoItemModel> ListaFarmaci
        {
            get { return listaFarmaci; }
            set { listaFarmaci = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RichiestaPrescrizionePage ()
		{
			// Hides the TopLine of the app's shared menu view while this page is shown.
			InitializeComponent ();
            ((App)App.Current).menuView.TopLine.IsVisible = false;
        }

        /// <summary>
        /// Inizializza
        /// </summary>
        public void Set()
        {            
            // Copies the input so that removals never touch ListaFarmaciSelezionati. The
            // ObservableCollection constructor throws if ListaFarmaciSelezionati is null.
            ListaFarmaci = new ObservableCollection<FarmacoItemModel>(ListaFarmaciSelezionati);
            // The list shows ListaFarmaci itself, sorted, so removals via FarmacoButton_Clicked
            // change both what is sent and what is displayed. The "prescritto" marker sorts first;
            // ParseExact throws FormatException if any other DataUltimoAcquisto is not exactly
            // "dd MM yyyy", e.g. "05 03 2017" parses but "5/3/2017" does not.
            FarmaciList.ItemsSource = ListaFarmaci = new ObservableCollection<FarmacoItemModel>(ListaFarmaci.OrderByDescending(x => x.DataUltimoAcquisto == "prescritto" ? DateTime.MaxValue : DateTime.ParseExact(x.DataUltimoAcquisto, "dd MM yyyy", System.Globalization.CultureInfo.InvariantCulture)));

            // Must run before the checks below, because they dereference medico.
            GetDatiInvio();
            // Buttons appear in the order they are added, not by id: 0, 1, 2, 4, 5, 3, 6. For
            // example, a doctor with only an Email gets just the email and aggiungi buttons.
            if (!string.IsNullOrEmpty(medico.Telefono))
            {
                AddModoRichiesta(0, "ambulatorio", "ic_tel.png");
            }
            if (!string.IsNullOrEmpty(medico.Cellulare))
            {
                AddModoRichiesta(1, "cellulare", "ic_cell.png");
                AddModoRichiesta(2, "messaggio", "ic_sms.png");
                AddModoRichiesta(4, "whatsapp", "ic_whatsapp.png");
                AddModoRichiesta(5, "telegram", "ic_telegram.png");
            }
            if (!string.IsNullOrEmpty(medico.Email))
            {
                AddModoRichiesta(3, "email", "ic_mail.png");
            }
            // The aggiungi button is added whatever contact data exists, so at least one mode is
            // always offered.
            AddModoRichiesta(6, "aggiungi", "ic_aggiungi.png");

            // Set adds buttons and handlers without clearing earlier ones, so each further call
            // adds another set of both.
            indietroButton.Clicked += (sender, ea) =>
            {
                HistoryManager.Pop();
            };

            // Clearing the selection keeps rows from staying highlighted, since rows are not meant
            // to be chosen here.
            FarmaciList.ItemSelected += (sender, e) =>
            {
                ((ListView)sender).SelectedItem = null;
            };

            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) =>
            {
                HistoryManager.Pop();
            };

            // XAML bindings resolve against this page's own members.
            BindingContext = this;            
        }

        /// <summary>
        /// Aggiunge un pulsante modalità richiesta
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="nome"></param>
        /// <param name="icon"></param>
        public void AddModoRichiesta(int idx, string nome, string icon)
        {
            // Each button gets its own recognizer whose closure captures m, so Tap_Tapped receives
            // the button and reads its ModoId.
            ModoRichiestaElementView m = new ModoRichiestaElementView(idx, nome, icon);
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                Tap_Tapped(m);
            };
            m.GestureRecognizers.Add(tap);
            ModiRichiestaList.Children.Add(m);
        }

        /// <summary>
        /// Gestisce il click del pulsante modalità richiesta
        /// </summary>
        /// <param name="m"></param>
        async void Tap_Tapped(ModoRichiestaElementView m)
        {
            // The two awaited animations finish before anything is sent: the button scales up to
            // 1.2 over 100 ms, then back to 1 over 100 ms.
            await m.ScaleTo(1.2, 100, Easing.CubicIn);
            await m.ScaleTo(1, 100, Easing.CubicOut);

            // For SMS (2) and email (3) an alert is shown and awaited first, so sending waits
            // until it is dismissed.
            if ((m.ModoId == 2) || (m.ModoId == 3))
            {
                await HelpManager.ShowAlert("AlertInvioRichiesta");
            }

            SendRichiestaPrescrizione(m.ModoId);
        }

        /// <summary>
        /// Compila e invia la richiesta di prescrizione medica
        /// </summary>
        /// <param name="modoId"></param>
        private void SendRichiestaPrescrizione(int modoId)
        {
            //Inizio Compilazione

            string MedicinaliRichiesti = "";

            // Each medicine becomes one line. For example, CodiceCalcolato "123" and
            // DescrizioneCalcolata "Foo" give "\n• 123 - Foo". An empty ListaFarmaci leaves the
            // block empty.
            string formatoRiga = "\n• {0} - {1}";

            foreach (FarmacoItemModel f in ListaFarmaci)
            {
                MedicinaliRichiesti += string.Format(formatoRiga, f.CodiceCalcolato, f.DescrizioneCalcolata);
            }

            //Fine Compilazione

            //Inizio Invio

            string title = string.Format("Richiesta rinnovo farmaco – {0} {1}", nome, cognome);
            // The body ends with the patient's name, surname and CurrentCF in parentheses. The
            // title is used only by the email case.
            string message = string.Format("\r\nBuongiorno Dottore, cortesemente avrei bisogno della ricetta per i seguenti farmaci: \r\n\r\n{0}\r\n\r\nGrazie\r\n{1} {2}\r\n({3})", MedicinaliRichiesti, nome, cognome, ((App)App.Current).CurrentCF);

            // This email setting is applied globally before any channel is used.
            CrossMessaging.Current.Settings().Email.UseStrictMode = true;
            // The same info object is attached to every analytics event sent below.
            var infos = RentaZa.Utility.AppInfoUtil.Get(((App)App.Current).CurrentCF);
            switch (modoId)
            {
                // Modes 0 and 1 only dial the number, and the composed message is not used. If
                // CanMakePhoneCall is false nothing is dialed, yet the break still leads to the
                // home-page reset.
                case 0:
                    //Medico ASL
                    Microsoft.Azure.Engagement.Xamarin.EngagementAgent.SendEvent("Richiesta farmaco telefonica", infos);
                    var phoneCallTask = MessagingPlugin.PhoneDialer;
                    if (phoneCallTask.CanMakePhoneCall)
                        phoneCallTask.MakePhoneCall(medico.Telefono, null);
                    break;

                case 1:
                    Microsoft.Azure.Engagement.Xamarin.EngagementAgent.SendEvent("Richiesta farmaco telefonica", infos);
                    var phoneCallTask2 = MessagingPlugin.PhoneDialer;
                    if (phoneCallTask2.CanMakePhoneCall)
                        phoneCallTask2.MakePhoneCall(medico.Cellulare, null);
                    break;

                // The SMS is addressed to Cellulare, because mode 2 is only offered when that
                // field is set.
                case 2:
                    Microsoft.Azure.Engagement.Xamarin.EngagementAgent.SendEvent("Richiesta farmaco sms", infos);
                    var smsTask = MessagingPlugin.SmsMessenger;
                    if (smsTask.CanSendSms)
                        smsTask.SendSms(medico.Cellulare, message);
                    break;

                case 3:
                    Microsoft.Azure.Engagement.Xamarin.EngagementAgent.SendEvent("Richiesta farmaco email", infos);
                    var emailTask = MessagingPlugin.EmailMessenger;
                    if (emailTask.CanSendEmail)
                        emailTask.SendEmail(medico.Email, title, message);
                    break;

                // GetPackageInfo throws NameNotFoundException when WhatsApp is missing, which
                // makes it the installation check. The chooser is limited to that package, and
                // return skips the home-page reset, so the user stays on this page.
                case 4:
                    Microsoft.Azure.Engagement.Xamarin.EngagementAgent.SendEvent("Richiesta farmaco whatsapp", infos);
                    try
                    {
                        Forms.Context.PackageManager.GetPackageInfo("com.whatsapp", Android.Content.PM.PackageInfoFlags.MetaData);
                        Intent shareIntent = new Android.Content.Intent("android.intent.action.SEND");
                        shareIntent.SetPackage("com.whatsapp");
                        shareIntent.SetType("text/plain");
                        shareIntent.PutExtra(Intent.ExtraText, message);
                        Forms.Context.StartActivity(Intent.CreateChooser(shareIntent, "Invia messaggio"));
                    }
                    catch (Android.Content.PM.PackageManager.NameNotFoundException)
                    {
                        Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Attenzione", "Whatsapp non è installato su questo dispositivo", "OK");
                    }
                    return;
                // Same flow as WhatsApp, using the Telegram package and its own alert.
                case 5:
                    Microsoft.Azure.Engagement.Xamarin.EngagementAgent.SendEvent("Richiesta farmaco telegram", infos);
                    try
                    {
                        Forms.Context.PackageManager.GetPackageInfo("org.telegram.messenger", Android.Content.PM.PackageInfoFlags.MetaData);
                        Intent shareIntent = new Android.Content.Intent("android.intent.action.SEND");
                        shareIntent.SetPackage("org.telegram.messenger");
                        shareIntent.SetType("text/plain");
                        shareIntent.PutExtra(Intent.ExtraText, message);
                        Forms.Context.StartActivity(Intent.CreateChooser(shareIntent, "Invia messaggio"));
                    }
                    catch (Android.Content.PM.PackageManager.NameNotFoundException)
                    {
                        Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Attenzione", "Telegram non è installato su questo dispositivo", "OK");
                    }
                    return;
                // The alert is not awaited, so navigation goes ahead while it shows. This page is
                // pushed onto the history before SelezioneContacts replaces the body. The header
                // reads "Modifica" if Cellulare or Email is set, otherwise "Aggiungi".
                case 6:
                    HelpManager.ShowAlert("AlertAggiuntaContatto");
                    HistoryManager.Push(this);
                    ((App)App.Current).menuView.MenuLabel.Text =  
                        ( !String.IsNullOrEmpty(medico.Cellulare) || !String.IsNullOrEmpty(medico.Email) )
                        ? HelpManager.HEADER["Modifica modalità di contatto"]
                        : HelpManager.HEADER["Aggiungi modalità di contatto"];
                    ((App)App.Current).menuView.BodyAreaContentView.Content = new SelezioneContacts();
                    return;
            }
            // Reached after cases 0 to 3 and any unknown id: the history is cleared and the home
            // page is rebuilt.
            HistoryManager.Clear();
            HomePageManager.Set(((App)App.Current).menuView);
            //Fine Invio 

        }


        /// <summary>
        /// Rimuove un Elemento
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FarmacoButton_Clicked(object sender, EventArgs e)
        {
            // CommandParameter holds the item's AIC as a string. Only the first match is removed,
            // and when nothing matches, Remove(null) leaves the list unchanged.
            var itemId = (string)((ToggleButton)sender).CommandParameter;
            ListaFarmaci.Remove(ListaFarmaci.Where(x => x.AIC == itemId).FirstOrDefault()); 

        }

        /// <summary>
        /// Returns the _id of the first contact whose number matches the encoded phone through the
        /// PhoneLookup filter URI, or null. The cursor is closed on both paths.
        /// </summary>
        private string GetContactIdFromPhoneNumber(string phone)
        {
            // A null or empty number returns null without querying the contacts provider.
            if (string.IsNullOrEmpty(phone))
                return null;
            

            var uri = Android.Net.Uri.WithAppendedPath(Android.Provider.ContactsContract.PhoneLookup.ContentFilterUri, Android.Net.Uri.Encode(phone));
            var cursor = Android.App.Application.Context.ContentResolver.Query(uri, new[] { "_id" }, null, null, null);
            if (cursor != null)
            {
                if (cursor.MoveToFirst())
                {
                    string contactId = cursor.GetString(cursor.GetColumnIndex("_id"));
                    cursor.Close();
                    return contactId;
                }
                cursor.Close();
            }
            return null;
        }

        /// <summary>
        /// Recupera informazioni da inviare al medico
        /// </summary>
        private void GetDatiInvio()
        {
            //dati paziente da store
            var p = JObject.Parse(Store.Get<string>("RVE18", ((App)App.Current).CurrentCF));
            // The JObject.Parse above is outside this try, so invalid RVE18 JSON propagates to
            // Set. Errors in here are swallowed and leave nome and cognome unchanged.
            try
            {
                JToken jp;
                // The Patient resource is found either directly in an entry item or nested under
                // that item's "resource".
                if (p["entry"].Where(x => x["resourceType"] != null && x["resourceType"].Value<string>() == "Patient").Any())
                    jp = p["entry"].Where(x => x["resourceType"].Value<string>() == "Patient").First();
                else
                    jp = p["entry"].Where(x => x["resource"]["resourceType"].Value<string>() == "Patient").First()["resource"];
                // Takes the first element of "name", reading given[0] and family. For example,
                // {given:["Mario"], family:"Rossi"} gives "Mario" and "Rossi".
                nome = jp["name"].First()["given"][0].Value<string>();
                cognome = jp["name"].First()["family"].Value<string>();

            }
            catch (Exception)
            { }

            //dati interlocutore da store
            medico = JsonConvert.DeserializeObject<Persona>(Store.Get<string>("medicoContatti", ((App)App.Current).CurrentCF));
        }



        /// <summary>
        /// GetConfig
        /// </summary>
        /// <returns></returns>
        public List<string> GetConfiguration()
        {
            // A single-element list holding only the serialized input medicines; the displayed
            // ListaFarmaci is not saved.
            return new List<string>
            {
                JsonConvert.SerializeObject(ListaFarmaciSelezionati)
            };
        }

        /// <summary>
        /// SetConfig
        /// </summary>
        /// <param name="configuration"></param>
        public void SetConfiguration(List<string> configuration)
        {
            // Expects at least one element and rebuilds the whole page through Set.
            ListaFarmaciSelezionati = JsonConvert.DeserializeObject<List<FarmacoItemModel>>(configuration[0]);
            Set();
        }

        /// <summary>
        /// Has no body, so refreshing leaves the page as it is.
        /// </summary>
        public async Task Refresh()
        {
           
        }
    }
}
