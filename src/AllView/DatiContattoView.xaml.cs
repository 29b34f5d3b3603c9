/*
 * Shows a web page for changing contact data in a WebView whose URL carries the current CF and its
 * stored "pwd" value as query parameters. Configuration and Refresh do nothing.
 */
using static RentaZa.Backend.StaticVariables;
using RentaZa.Utility;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RentaZa.AllView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DatiContattoView : ContentView, IConfigurationSerializer
    {
        public DatiContattoView()
        {
            InitializeComponent();

            string cf = ((App)Application.Current).CurrentCF;
            // Both values pass through Uri.EscapeDataString so that characters such as &, = or
            // spaces cannot split or change the query string.
            datiContattoWebView.Source = Constants.CHANGE_DATA + "?username=" + Uri.EscapeDataString(cf) + "&password=" + Uri.EscapeDataString(Backend.Store.Get<string>("pwd", cf));

        }
        public List<string> GetConfiguration()
        {
            List<string> conf = new List<string>();
            // A new empty list is returned on each call, so this view saves no configuration.
            return conf;
        }

        public void SetConfiguration(List<string> configuration)
        {
        }

        public async Task Refresh()
        {

        }
    }
}
