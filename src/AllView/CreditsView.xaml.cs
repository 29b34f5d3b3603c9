/*
 * Shows a credits view and, when it is built, records a "Credits" activity with app info for the
 * current CF. Its configuration methods keep no state, and Refresh does nothing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RentaZa.Backend;
using RentaZa.PCL.CustomControls;

namespace RentaZa.AllView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreditsView : ContentView, RentaZa.Utility.IConfigurationSerializer
    {
        public CreditsView()
        {
            InitializeComponent();

            //traccio
            var sendData = RentaZa.Utility.AppInfoUtil.Get(((App)Application.Current).CurrentCF);
            // The activity is started in the constructor, so it is logged once for each view
            // instance, not on each Refresh.
            Microsoft.Azure.Engagement.Xamarin.EngagementAgent.StartActivity("Credits", sendData, null);
        }

        public List<string> GetConfiguration()
        {
            List<string> conf = new List<string>();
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
