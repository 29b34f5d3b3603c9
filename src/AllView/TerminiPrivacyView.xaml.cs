/*
 * Shows two tappable tabs. Tapping either one records this view in HistoryManager, sets the menu
 * header from HelpManager.HEADER, and swaps the app's body content for a TerminiPrivacyDetailView
 * with index 0 or 1. The constructor also starts an engagement activity.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using RentaZa.Utility;
using RentaZa.MasterDetail;
using Microsoft.Azure.Engagement.Xamarin;
using RentaZa.PCL.CustomControls;

namespace RentaZa.AllView
{ 
	public partial class TerminiPrivacyView : ContentView, IConfigurationSerializer 
	{
		public TerminiPrivacyView ()
		{
			InitializeComponent ();

            // The push comes before the body content is replaced, while this view is still the one
            // on screen.
            this.tabTermini.GestureRecognizers.Add(new TapGestureRecognizer((View s, object e)=>{
                HistoryManager.Push(this);
                var app = ((App)Application.Current);
                app.menuView.MenuLabel.Text = HelpManager.HEADER["Termini e condizioni"];
                app.menuView.BodyAreaContentView.Content = new TerminiPrivacyDetailView(0);
            }));
            this.tabPrivacy.GestureRecognizers.Add(new TapGestureRecognizer((View s, object e)=>{
                HistoryManager.Push(this);
                var app = ((App)Application.Current);
                app.menuView.MenuLabel.Text = HelpManager.HEADER["Informativa"];
                app.menuView.BodyAreaContentView.Content = new TerminiPrivacyDetailView(1);

            }));

            // The activity starts whenever the view is constructed. Its properties come from the
            // app's CurrentCF.
            var props = AppInfoUtil.Get(((App)Application.Current).CurrentCF);
            EngagementAgent.StartActivity("Termini e Privacy", props);
        }

        /// <summary>
        /// No state is saved. The view always rebuilds itself from its fixed tabs.
        /// </summary>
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
