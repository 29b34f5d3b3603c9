/*
 * Builds a home content view with two tappable elements that open other screens inside the app's
 * menu view. Each tap pushes this view onto HistoryManager, hides the menu's Selfie element, sets
 * the menu header from HelpManager.HEADER and replaces the body area with a freshly created view.
 * A notification banner is shown or hidden from a count.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RentaZa.Utility;
using Plugin.Messaging;
using RentaZa.MasterDetail;
using RentaZa.PCL.CustomControls;
using Newtonsoft.Json;

namespace RentaZa.AllView
{
    public partial class HomePageView : ContentView, IConfigurationSerializer
    {
        public HomePageView()
        {
            InitializeComponent();
            // Passing zero takes the else branch, so the notification banner starts hidden.
            control(0);
          
            TapGestureRecognizer t =  new TapGestureRecognizer();
            t.Tapped +=(s,e)=>{
                // The push happens before the body content is swapped, while this view is still
                // the current content.
                HistoryManager.Push(this);
                (Application.Current as App).menuView.Selfie.IsVisible = false;
                (Application.Current as App).menuView.MenuLabel.Text = HelpManager.HEADER["Richiedi farmaco"];
                (Application.Current as App).menuView.BodyAreaContentView.Content = new FarmaciRequestView();
            };
            prescrizione.GestureRecognizers.Add(t);



            TapGestureRecognizer t1 = new TapGestureRecognizer();
            t1.Tapped +=(s,e)=>{
                HistoryManager.Push(this);
                (Application.Current as App).menuView.Selfie.IsVisible = false;
                (Application.Current as App).menuView.MenuLabel.Text = HelpManager.HEADER["Archivio farmaci"];
                (Application.Current as App).menuView.BodyAreaContentView.Content = new FarmaciArchiveView();
            };
            addfarmaco.GestureRecognizers.Add(t1);

        }

        //############# NOTIFICATION
        private  void control(int notifiche){
            // With notifiche = 3 the banner shows "hai 3 comunicazioni"; zero or a negative count
            // hides it.
            if (notifiche>0)
            {
                notifyMe.IsVisible = true;
                notify.Text = "hai "+notifiche+" comunicazioni";

            }
            else{
                notifyMe.IsVisible = false;
            }

        }
     
        public List<String> GetConfiguration()
        {
            // A new empty list is built and returned on every call.
            var ConfigParams = new List<String>();        
            return ConfigParams;
        
        }

        public void SetConfiguration(List<String> configuration)
        {
     
        }

        public async Task Refresh()
        {

        }
    }
}
