/*
 * Hosts a new password view inside this page; the back button closes the page by popping the top
 * modal page from the application's main navigation.
 */
using System;
using PerpetualEngine.Storage;
using static RentaZa.Backend.StaticVariables;
using RentaZa.PCL.CustomControls;
using Xamarin.Forms;

namespace RentaZa.AllView
{
    public partial class CambioPasswordPage : ContentPage
    {
        
        public CambioPasswordPage()
        {
            InitializeComponent();

            content.Content = new CambioPasswordView();
        }

        void Backbutton_Clicked(object sender, EventArgs e)
        {
			Application.Current.MainPage.Navigation.PopModalAsync();
        }
    }
}
