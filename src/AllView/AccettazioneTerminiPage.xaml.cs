/*
 * Shows two embedded HTML documents in turn in one web view, then records acceptance. The first
 * tap on the accept control replaces the terms text with the second document. The next tap stores
 * acceptance for all users and switches the main page to the tutorial, or to the logon page once
 * the NoTutorial flag is stored as true. _state remembers between taps which document is showing.
 */
using System;
using Xamarin.Forms;
using RentaZa.PCL.CustomControls;
using RentaZa.Backend;
using System.Reflection;
using System.IO;

namespace RentaZa.AllView
{
    public partial class AccettazioneTerminiPage : ContentPage
    {
        /// <summary>
        /// 0 while the first document shows and 1 after the first tap; any nonzero value makes the
        /// next tap accept.
        /// </summary>
        public int _state;

        private void loadHtml(string fileName, WebView view)
        {
            if (string.IsNullOrEmpty(fileName) || view == null) return;
            // Looks up the resource in the assembly that defines DottedLineView, so fileName must
            // be the full manifest name, such as "RentaZa.PCL.Files.Termini.html".
            Stream stream = typeof(DottedLineView).Assembly.GetManifestResourceStream(fileName);

            string text = "";
            using (var reader = new System.IO.StreamReader(stream))
            {
                text = reader.ReadToEnd();
            }
            view.Source = new HtmlWebViewSource { Html = text };
        }

        

        public AccettazioneTerminiPage ()
		{
			InitializeComponent ();
            loadHtml("RentaZa.PCL.Files.Termini.html", webView);

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += async (s, e) =>
            {
                if (_state == 0)
                {
                    loadHtml("RentaZa.PCL.Files.Informativa.html", webView);
                    _state = 1;
                }
                else
                {
                    // Stored under the key "AccettazioneTermini_allusers", so the value is shared
                    // by every user.
                    Store.Set<Boolean>("AccettazioneTermini", true, "allusers");
                    // ContainsKey is checked first because Get throws when the key is absent; the
                    // tutorial opens until NoTutorial is stored, then the login page.
                    if (!Store.ContainsKey("NoTutorial", "allusers") || !Store.Get<Boolean>("NoTutorial", "allusers"))
                    {
                        await SwitchMainPage.Switch(new TutorialPage());

                    }
                    else
                    {
                        await SwitchMainPage.Switch(new RentaZa.SSO.Logon(false));
                    }
                }
            };
            accettabutton.GestureRecognizers.Add(tapGestureRecognizer);
            var tapGestureRecognizer2 = new TapGestureRecognizer();
            // The handler body is empty, so tapping the back control has no effect.
            tapGestureRecognizer2.Tapped += delegate
            {
            };
            backbutton.GestureRecognizers.Add(tapGestureRecognizer2);

        }
	}
}
