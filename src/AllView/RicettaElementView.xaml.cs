/*
 * Builds a card for one prescription. The constructor picks the state and colour from
 * availability, formats the date in Italian, computes the remaining days, and adds one row per
 * drug plus a closing coloured bar. It then wires a tap that passes the card to the caller's
 * callback and starts an engagement activity. Both Giorni and State refresh the circle image
 * through SetCircle, which reads _state.
 */
using System;
using Xamarin.Forms;

using RentaZa.BusinessObjects;
using Microsoft.Azure.Engagement.Xamarin;

namespace RentaZa.AllView
{
	public partial class RicettaElementView : ContentView
    {
        public int _giorni = 31;
        public int _state;
        public Prescrizione prescrizione;
        public RicettaElementView(Prescrizione ricetta, Action<ContentView> tapCallback)
        {
            InitializeComponent();
            prescrizione = ricetta;
            Color c = Color.FromHex("#196896");
            if (prescrizione.Stato == Backend.StaticVariables.StatiPrescrizione.Disponibile)
            {
                // The field is set directly rather than through State, so _state is already known
                // when the Giorni setter later calls SetCircle.
                _state = 0;
                c = Color.FromHex("#196896"); //blu
            }
            else {
                _state = 1;
                c = Color.FromHex("#961968"); //viola
            }
            
            Color = c;

            DataPrescrizione = ricetta.DataPrescrizione.ToString("dd MMMM yyyy", new System.Globalization.CultureInfo("it-IT"));
			CircleImage = "circle2.png";

			// Whole days elapsed are subtracted from 31; for example, prescribed 10 days ago gives
			// 21. The value can go negative, and the setter replaces circle2.png with the computed
			// image.
			Giorni = 31 - (DateTime.Now.Date.Subtract(ricetta.DataPrescrizione.Date).Days);


			int i = 1;
			// Only the first drug row gets showline false; every later row gets true.
			bool showline = false;
			foreach (Farmaco f in ricetta.Farmaci)
			{
				AddFarmaco(f,i,c,showline);
				i++;
				showline = true;
			}

			stackLayoutList.Children.Add(new BoxView()
			{
				Color = c,
				HeightRequest = 4
			});


			var tapGestureRecognizer = new TapGestureRecognizer();
			tapGestureRecognizer.Tapped += (sender, e) =>
			{
				tapCallback(this);
			};
			Utility.GestureManager.AddGesture(this, tapGestureRecognizer);


			var dict = Utility.AppInfoUtil.Get(((App)Application.Current).CurrentCF);
			EngagementAgent.StartActivity("Ricetta", dict, null);


		}

        public int State
        {
            get { return _state; }
            set { _state = value; SetCircle(); }
        }

        private void SetCircle()
        {
            string colore = "Viola";
            if (_state == 0)
            {
                colore = "Blu";
            }

            // The image index is Giorni minus 1, floored at 0. For example, Giorni 21 in state 0
            // gives cerchioBlu20.png.
            int img_num = Giorni - 1;
            if (img_num < 0)
            {
                img_num = 0;
            }
            CircleImage = "cerchio" + colore + img_num + ".png";
        }

		public void AddFarmaco(Farmaco f, int idx, Color color, bool showline)
		{
			stackLayoutList.Children.Add(new FarmacoListElementView(f, idx, color, showline));
		}

		public string DataPrescrizione
		{
			set { 
				dataPrescrizione.Text = value;
			}
			get { return dataPrescrizione.Text; }
		}

		private String CircleImage
		{
			set
			{
				circleImage.Source = value;
			}
			get
			{
				return circleImage.Source.ToString();
			}
		}

		public int Giorni
		{
			set
			{
				_giorni = value;
				giorni.Text = value.ToString();
				SetCircle();
			}
			get
			{
				return _giorni;
			}
		}

		/// <summary>
		/// The property is write-only and the value is not stored; it only recolours the labels and
		/// the dotted line.
		/// </summary>
		public Color Color
		{
			set { 
				label1.TextColor = value;
				label2.TextColor = value;
				giorni.TextColor = value;
				dataPrescrizione.TextColor = value;
				dotLine.Color = value;
			}
		}

	}

}
