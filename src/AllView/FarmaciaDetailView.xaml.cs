/*
 * Shows one Farmacia's details by making it the binding context in SetFarmacia. Tapping the
 * Telefono element dials that farmacia's number when the device can place calls, and the back
 * handler hands navigation to the Goback delegate set by the host.
 */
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
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class FarmaciaDetailView : ContentView, IConfigurationSerializer
	{
        /// <summary>
        /// Must be assigned by the host before Back_clicked runs; its bool result is ignored here.
        /// </summary>
        public Func<bool> Goback;

        Farmacia farmacia;
		public FarmaciaDetailView ()
		{
			InitializeComponent ();
            TapGestureRecognizer telefonoTap = new TapGestureRecognizer();
            // Reads farmacia at tap time, so SetFarmacia must have been called before a tap.
            telefonoTap.Tapped += (s, e) =>
            {
                IPhoneCallTask phoneDialer = MessagingPlugin.PhoneDialer;
                if (phoneDialer.CanMakePhoneCall)
                {
                    phoneDialer.MakePhoneCall(farmacia.Telefono);
                }
            };
            Telefono.GestureRecognizers.Add(telefonoTap);


        }

        public void SetFarmacia(Farmacia _farmacia)
        {
            farmacia = _farmacia;
            // Lets the XAML bindings read the farmacia's properties.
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
            // Returned empty, so this view saves no configuration entries.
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
