/*
 * Shows a profile settings menu with three tappable entries, each of which records this view in
 * HistoryManager and then fills the app's shared menu view with a sub-page, a header from
 * HelpManager.HEADER and a visible help icon. Building the view also starts an engagement activity
 * called "Impostazioni", carrying properties derived from the app's CurrentCF. This view saves and
 * restores no configuration, and its refresh does no work.
 */
using System.Collections.Generic;
using RentaZa.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Plugin.Media;
using Plugin.Media.Abstractions;
using System.Threading.Tasks;
using RentaZa.PCL.CustomControls;
using RentaZa.MasterDetail;
using Microsoft.Azure.Engagement.Xamarin;

namespace RentaZa.AllView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfiloMenuView : ContentView, IConfigurationSerializer
    {

        public ProfiloMenuView()
        {
            InitializeComponent();

            tabImmagine.GestureRecognizers.Add(new TapGestureRecognizer((s, e) =>
            {    
                // This view is pushed while it is still the displayed body, before
                // BodyAreaContentView.Content is replaced with the image page.
                HistoryManager.Push(this);
				((App) Application.Current).menuView.MenuLabel.Text = HelpManager.HEADER ["Immagine profilo"];
                ((App) Application.Current).menuView.BodyAreaContentView.Content = new CambioImmagineView();
                ((App) Application.Current).menuView.HelpButtonImage.IsVisible = true;
                ((App) Application.Current).menuView.HelpButtonImage.Source = "help.png";
            }));

            // Same steps as the image tap, with its own header key and page.
            tabDatiContatto.GestureRecognizers.Add(new TapGestureRecognizer((s, e) =>
            {
                HistoryManager.Push(this);
				((App) Application.Current).menuView.MenuLabel.Text = HelpManager.HEADER ["Dati contatto"];
                ((App) Application.Current).menuView.BodyAreaContentView.Content = new DatiContattoView();
                ((App) Application.Current).menuView.HelpButtonImage.IsVisible = true;
                ((App) Application.Current).menuView.HelpButtonImage.Source = "help.png";
            }));

            // Same steps again, for the password page.
            tabCambioPassword.GestureRecognizers.Add(new TapGestureRecognizer((s, e) =>
            {
                HistoryManager.Push(this);
				((App) Application.Current).menuView.MenuLabel.Text = HelpManager.HEADER ["Cambio password"];
                ((App) Application.Current).menuView.BodyAreaContentView.Content = new CambioPasswordView();
                ((App) Application.Current).menuView.HelpButtonImage.IsVisible = true;
                ((App) Application.Current).menuView.HelpButtonImage.Source = "help.png";
            }));

			// The properties come from AppInfoUtil for the current CurrentCF value at construction
			// time.
			Dictionary<string, string> properties = AppInfoUtil.Get (((App)Application.Current).CurrentCF);
			EngagementAgent.StartActivity ("Impostazioni", properties);
            
        }

        /// <summary>
        /// Returns a new empty list on each call, and SetConfiguration ignores its input.
        /// </summary>
        public List<string> GetConfiguration()
        {
            List<string> configuration = new List<string>();
            return configuration;
        }

        public void SetConfiguration(List<string> configuration)
        {
        }

        /// <summary>
        /// Completes at once without doing any work.
        /// </summary>
        public async Task Refresh()
        {
            
        }

    }

}
