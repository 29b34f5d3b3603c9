/*
 * Renders a prescription's NRE and the current user's CF as asterisk-framed label text, split
 * across two panels that slide sideways. The main constructor copies both values, then SetBarcode
 * fills the labels, wires the arrow taps and calls SetOrientation with the main page's size, so
 * Application.Current.MainPage must already exist. MoveRight and MoveLeft animate the two panels
 * in opposite directions and swap which arrow is visible. GetConfiguration and SetConfiguration
 * save and restore CF and NRE as a two-item list in that order.
 */
using System;
using System.Collections.Generic;
using RentaZa.Utility;
using System.Threading.Tasks;
using Xamarin.Forms;

using Xamarin.Forms.Xaml;
using RentaZa.PCL.CustomControls;
using RentaZa.PCL;

namespace RentaZa.AllView
{
    public partial class BarcodeView : ContentView, IConfigurationSerializer
    {

        public RentaZa.BusinessObjects.Prescrizione prescrizione;
        public string CF;
        public string NRE;
        private bool _stateToLeft = true;
        private bool _panelMoving;
        public BarcodeView()
        {
            InitializeComponent();
            this.BindingContext = this;
        }

        public void SetBarcode()
        {
            // NRE needs at least 15 characters or Substring throws; for "123456789012345", nre1 is
            // "12345" and nre2 is "6789012345".
            string nre1 = NRE.Substring(0,5);
            string nre2 = NRE.Substring(5,10);
            // Each value goes into a pair of labels, and SetOrientation gives the first label of
            // each pair the larger font.
            barcode1.Text = "*"+nre1+"*";
            barcode2.Text = "*"+nre1+"*";
            barcode3.Text = "*"+nre2+"*";
            barcode4.Text = "*"+nre2+"*";
            barcode5.Text = "*"+CF+"*";
            barcode6.Text = "*"+CF+"*";

            var rightTap = new TapGestureRecognizer();
            rightTap.Tapped += (s, e) =>
            {
                MoveRight();
            };
            right.GestureRecognizers.Add(rightTap);

            var leftTap = new TapGestureRecognizer();
            leftTap.Tapped += (s, e) =>
            {
                MoveLeft();
            };
            left.GestureRecognizers.Add(leftTap);

            // The view starts on the first panel, so only the right arrow is offered.
            right.IsVisible = true;
            left.IsVisible = false;

            SetOrientation(((App)Application.Current).MainPage.Height, ((App)Application.Current).MainPage.Width);
        }

        public async void MoveRight()
        {
            right.IsVisible = false;
            left.IsVisible = true;

            label1.Text = "codice fiscale utente";
            // The first panel moves one full width past the left edge while the second takes its
            // place at x 0. Both panels use 80% of the view's height and animate together over 250
            // ms.
            Rectangle barcode1Rect = new Rectangle(-this.Width, 0, this.Width, this.Height * 0.8);
            Rectangle barcode2Rect = new Rectangle(0, 0, this.Width, this.Height * 0.8);

            await Task.WhenAll(
                image.LayoutTo(barcode1Rect, 250, Easing.CubicIn),
                image2.LayoutTo(barcode2Rect, 250, Easing.CubicIn));
        }

        public async void MoveLeft()
        {

            Rectangle barcode3Rect = new Rectangle(0, 0, this.Width, this.Height * 0.8);
            Rectangle barcode4Rect = new Rectangle(this.Width, 0, this.Width, this.Height * 0.8);

            await Task.WhenAll(
                image.LayoutTo(barcode3Rect, 250, Easing.CubicIn),
                image2.LayoutTo(barcode4Rect, 250, Easing.CubicIn));
            // The arrows are swapped only after the animation ends, whereas MoveRight swaps them
            // before it starts.
            right.IsVisible = true;
            left.IsVisible = false;

            label1.Text = "codice identificativo ricetta";
        }

        public BarcodeView(RentaZa.BusinessObjects.Prescrizione _prescrizione, Color _color)
        {
            this.InitializeComponent();

            this.Color = _color;
            this.prescrizione = _prescrizione;
            // CF comes from the app-wide current user, not from the prescription.
            this.CF = ((App)Application.Current).CurrentCF;
            this.NRE = prescrizione.NRE;
            SetBarcode();

            this.BindingContext = this;
        }

        void BackButton_Clicked(object sender, EventArgs e)
        {
            HistoryManager.Pop();
        }

        /***************SERIALIZATION**************/

        public List<string> GetConfiguration()
        {
            // The order CF then NRE must match the indexes that SetConfiguration reads.
            var config = new List<string>();
            config.Add(CF);
            config.Add(NRE);

            return config;
        }

        public void SetConfiguration(List<string> configuration)
        {
            // This only assigns the fields, so the labels keep their old text until SetBarcode
            // runs again. The list must hold at least two items.
            this.CF = configuration[0];
            this.NRE = configuration[1];
        }

        public async Task Refresh()
        {
        }

        public void SetOrientation(double height, double width)
        {
            // This resets the arrows and the label to the first-panel state.
            right.IsVisible = true;
            left.IsVisible = false;
            label1.Text = "codice identificativo ricetta";
            // Taller than wide counts as portrait, so the panels are turned 270 degrees and the
            // fonts scale by height. For example, a height of 700 gives 50 for the large labels
            // and 28 for the small ones; in landscape, a width of 800 gives 80 and 32.
            if (height > width)
            {
                image.Rotation = 270;
                image2.Rotation = 270;
                barcode1.FontSize = height / 14;
                barcode3.FontSize = height / 14;
                barcode5.FontSize = height / 14;

                barcode2.FontSize = height / 25;
                barcode4.FontSize = height / 25;
                barcode6.FontSize = height / 25;

                group1.VerticalOptions = LayoutOptions.CenterAndExpand;
                group2.VerticalOptions = LayoutOptions.CenterAndExpand;
                group3.VerticalOptions = LayoutOptions.CenterAndExpand;

            }
            else
            {
                image.Rotation = 0;
                image2.Rotation = 0;
                barcode1.FontSize = width / 10;
                barcode3.FontSize = width / 10;
                barcode5.FontSize = width / 10;

                barcode2.FontSize = width / 25;
                barcode4.FontSize = width / 25;
                barcode6.FontSize = width / 25;

                group1.VerticalOptions = LayoutOptions.Start;
                group2.VerticalOptions = LayoutOptions.Start;
                group3.VerticalOptions = LayoutOptions.Start;

            }
        }


        Color color;
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }
    }
}
