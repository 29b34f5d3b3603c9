/*
 * Shows a home view with a notification banner and an update prompt, both set by control when the
 * view is built and on each Refresh. Both callers pass zero, so the banner stays hidden here. The
 * update prompt shows only while the store lacks "FirstDownload" for the App's CurrentCF.
 * Configuration methods keep no state.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RentaZa.AllView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage2View : ContentView, Utility.IConfigurationSerializer
    {
        public HomePage2View()
        {
            InitializeComponent();
            control(0);
        }

        /// <summary>
        /// A positive count shows the banner with text built from it, e.g. 3 gives "hai 3
        /// comunicazioni"; zero or negative hides it.
        /// </summary>
        void control(int notifiche)
        {
            if (notifiche > 0)
            {
                notifyMe.IsVisible = true;
                notify.Text = "hai " + notifiche + " comunicazioni";
            }
            else
                notifyMe.IsVisible = false;

            var cf = ((App)App.Current).CurrentCF;
            // The key lookup is scoped by cf, so each CurrentCF value is tracked separately.
            if (Backend.Store.ContainsKey("FirstDownload", cf))
            {
                update.IsVisible = false;
            }
            else
            {
                update.IsVisible = true;
            }
        }

        public List<string> GetConfiguration()
        {
            return new List<string>();
        }

        public void SetConfiguration(List<string> configuration)
        {
        }

        public async System.Threading.Tasks.Task Refresh()
        {
            control(0);
        }
    }
}
