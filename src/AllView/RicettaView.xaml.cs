/*
 * Shows one prescription: Set picks a blue or violet theme from its state, fills the date,
 * exemption and AIFA note fields, adds one numbered row per drug, and wires taps to open the PDF
 * or the barcode screen. Both the data constructor and SetConfiguration store the prescription
 * first and then call Set, which reads it throughout. GetConfiguration and SetConfiguration
 * round-trip that prescription as JSON.
 */
using RentaZa.BusinessObjects;
using RentaZa.MasterDetail;
using RentaZa.PCL.CustomControls;
using RentaZa.Utility;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RentaZa.AllView
{
    public partial class RicettaView : ContentView, IConfigurationSerializer
    {
        #region Member Variables
        /// <summary>
        /// Assigned by the constructor or by SetConfiguration before Set reads it; GetConfiguration
        /// serializes this same object.
        /// </summary>
        private Prescrizione prescrizione;
        #endregion
        /// <summary>
        /// Builds only the layout and leaves prescrizione null until SetConfiguration assigns it
        /// and calls Set.
        /// </summary>
        public RicettaView()
        {
            InitializeComponent();
        }

        public RicettaView(Prescrizione p)
        {
            InitializeComponent();
            ((App)Application.Current).menuView.TopLine.IsVisible = false;

            prescrizione = p;
            Set();
        }

        private void Set()
        {
            // Disponibile gets the blue theme and every other state gets violet; the chosen Color
            // is later handed to BarcodeView.
            if (prescrizione.Stato == Backend.StaticVariables.StatiPrescrizione.Disponibile)
            {
                Color = Color.FromHex("#196896");
                imgFullScreen.Source = "FullScreen.png";
                imgCircle.Source = "cerchioBlu30.png";
            }
            else
            {
                Color = Color.FromHex("#961968");
                imgFullScreen.Source = "FullScreenViola.png";
                imgCircle.Source = "cerchioViola30.png";
            }

            // One recognizer is shared by the image and the label, so tapping either opens the PDF
            // address built from NRE and the current CF.
            var tgr1 = new TapGestureRecognizer();
            tgr1.Tapped += (s, e) =>
            {
                Device.OpenUri(new Uri(Backend.BackendManager.RVE21_GetPDFPrescriptionRequest(prescrizione.NRE, ((App)Application.Current).CurrentCF)));
            };
            imgFullScreen.GestureRecognizers.Add(tgr1);
            txtEsporta.GestureRecognizers.Add(tgr1);

            // The it-IT culture gives Italian month names, so 5 March 2021 becomes "05 marzo
            // 2021".
            DataPrescrizione = prescrizione.DataPrescrizione.ToString("dd MMMM yyyy", new System.Globalization.CultureInfo("it-IT"));
            Esenzione = prescrizione.CodiceEsenzione;
            // A null or empty note hides both the caption and the value rather than leaving a
            // blank entry.
            if (string.IsNullOrEmpty(prescrizione.NotaAIFA))
            {
                noteAIFALabel.IsVisible = false;
                noteAIFA.IsVisible = false;
            }
            else
                NoteAIFA = prescrizione.NotaAIFA;
            
            // Drug rows are numbered from 1 in list order.
            int idx = 1;
            foreach (Farmaco f in prescrizione.Farmaci)
            {
                AddFarmaco(f, idx, Color);
                idx++;
            }

            SetBarcode(prescrizione.NRE, ((App)Application.Current).MainPage.Height, ((App)Application.Current).MainPage.Width);
            var tgr = new TapGestureRecognizer();
            tgr.Tapped += (s, e) => {
                // Pushing this view before replacing the content lets a later Pop return here.
                HistoryManager.Push(this);
                ((App)Application.Current).menuView.MenuLabel.Text = HelpManager.HEADER["Schermata codici a barre"];
                ((App)Application.Current).menuView.BodyAreaContentView.Content = new BarcodeView(prescrizione, Color);
            };
            barcode.GestureRecognizers.Add(tgr);

            BindingContext = this;
        }

        /// <summary>
        /// NRE must have at least 15 characters, or Substring throws. The first five and the next
        /// ten are each wrapped in asterisks. With width 360, the large labels get 360/12 = 30 and
        /// the small ones 360/20 = 18.
        /// </summary>
        public void SetBarcode(string NRE, double height, double width)
        {
            string NRE1 = NRE.Substring(0, 5);
            string NRE2 = NRE.Substring(5, 10);
            barcode1.Text = "*" + NRE1 + "*";
            barcode2.Text = "*" + NRE1 + "*";
            barcode3.Text = "*" + NRE2 + "*";
            barcode4.Text = "*" + NRE2 + "*";
            barcode1.FontSize = width/12;
            barcode3.FontSize = width/12;
            barcode2.FontSize = width/20;
            barcode4.FontSize = width/20;
        }

        private void Backbutton_Clicked(object sender, EventArgs e)
        {
            HistoryManager.Pop();
        }

        public void AddFarmaco(Farmaco farmaco, int idx, Color color)
        {
            farmacoList.Children.Add(new FarmacoRicettaView(farmaco, idx, prescrizione.Stato));
        }

        public string DataPrescrizione { get { return dataPrescrizione.Text; } set { dataPrescrizione.Text = value; } }
        public string Esenzione { get { return esenzione.Text; } set { esenzione.Text = value; } }
        public string NoteAIFA { get { return noteAIFA.Text; } set { noteAIFA.Text = value; } }
        public Color Color { get { return color; } set { color = value; } }
        private Color color;

        /// <summary>
        /// A single JSON entry; SetConfiguration reads index 0 back.
        /// </summary>
        public List<string> GetConfiguration()
        {
            return new List<string>()
            {
                Newtonsoft.Json.JsonConvert.SerializeObject(prescrizione)
            };
        }
        public void SetConfiguration(List<string> configuration)
        {
            prescrizione = Newtonsoft.Json.JsonConvert.DeserializeObject<Prescrizione>(configuration[0]);
            Set();
        }

        public async Task Refresh()
        {

        }
    }
}
