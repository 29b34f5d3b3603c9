using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Messaging;
using RentaZa.BusinessObjects;
using RentaZa.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RentaZa.AllView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FarmaciaDetailView : ContentView, IConfigurationSerializer
    {
        /// <summary>
        /// Back_clicked calls this without a null check, so the host must set it before the back
        /// button is tapped.
        /// </summary>
        public Func<bool> Goback;

        Farmacia farmacia;
        public FarmaciaDetailView()
        {
            InitializeComponent();
            TapGestureRecognizer tap2 = new TapGestureRecognizer();
            tap2.Tapped += (s, e) =>
            {
                IPhoneCallTask phoneDialer = MessagingPlugin.PhoneDialer;
                if (phoneDialer.CanMakePhoneCall)
                {
                    // Uses the farmacia field, so a tap before SetFarmacia throws.
                    phoneDialer.MakePhoneCall(farmacia.Telefono);
                }
            };
            // Needs InitializeComponent above to have created the Telefono label.
            Telefono.GestureRecognizers.Add(tap2);


        }

        public void SetFarmacia(Farmacia _farmacia)
        {
            farmacia = _farmacia;
            // Sets the source for the Insegna, Telefono, Indirizzo and Orari bindings in the XAML.
            BindingContext = farmacia;
        }


        public async void Contatta_Clicked(object sender, EventArgs e)
        {



        }

        public void Back_clicked(object sender, EventArgs e)
        {
            Goback();
        }

        public List<string> GetConfiguration()
        {
            List<string> cfg = new List<string>();

            return cfg;
        }
        public void SetConfiguration(List<string> configuration)
        {

        }

        public async Task Refresh()
        {
        }
    }
}
