/*
 * Points a web view at the password-reset address or, when the app has a current user, at the
 * change-password address carrying that user's name and stored password. The configuration methods
 * keep no state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RentaZa.Backend;
using static RentaZa.Backend.StaticVariables;
using RentaZa.Utility;
using Xamarin.Forms;

namespace RentaZa.AllView
{
    public partial class CambioPasswordView : ContentView, IConfigurationSerializer
    {
        
        public CambioPasswordView()
        {
			InitializeComponent();
			string SourceSite = Constants.RESET_PASSWORD;
			string username = ((App)App.Current).CurrentCF;
			if (username != null)
			{
                // Escaping stops characters such as & or = in either value from splitting the
                // query string.
                SourceSite = Constants.CHANGE_PASSWORD + "?username=" + Uri.EscapeDataString(username) + "&password=" + Uri.EscapeDataString(Store.Get<string>("pwd", username));
			}
			cambioPasswordWebView.Source = SourceSite;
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
    }
}
