/*
 * Loads one of two HTML files embedded in the assembly into a WebView, picked by an index. Index 0
 * loads Termini2.html, index 1 loads Informativa2.html, and any other value leaves the WebView
 * untouched. The index is saved and restored as a one-item string list, and restoring it reloads
 * the page.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RentaZa.Utility;
using Xamarin.Forms;
using System.IO;
using System.Net.Http;
using Xamarin.Forms.Xaml;
using RentaZa.MasterDetail;
using Microsoft.Azure.Engagement.Xamarin;
using RentaZa.PCL.CustomControls;

namespace RentaZa.AllView
{
    public partial class TerminiPrivacyDetailView : ContentView, IConfigurationSerializer 
    { 
        int _idx;

        /// <summary>
        /// No index is set here and Set is not called, so the WebView stays empty until
        /// SetConfiguration runs.
        /// </summary>
        public TerminiPrivacyDetailView()
        { 
            InitializeComponent();
        }

        public TerminiPrivacyDetailView(int index)
        {
            InitializeComponent();
            _idx = index;
            Set();
        }

        public void Set()
        {
            switch(_idx)
            {
                case 0:
                    this.loadHtml("RentaZa.PCL.Files.Termini2.html", webView);
                    break;

                case 1:
                    this.loadHtml("RentaZa.PCL.Files.Informativa2.html", webView);
                    break;
            }
        }

        public List<string> GetConfiguration()
        {
            return new List<string>() { _idx.ToString() };
        }

        public void SetConfiguration(List<string> configuration)
        {
            // An empty list or a non-numeric string makes this line throw before Set runs.
            _idx = int.Parse(configuration[0]);
            this.Set();
        }

        public async Task Refresh()
        {

        }

        private void loadHtml(string fileName, WebView view)
        {
            if(string.IsNullOrEmpty(fileName) || view == null) return;
            // Resources are read from the assembly that holds DottedLineView, so names must match
            // its manifest resource names.
            var assembly = typeof(DottedLineView).Assembly;
            var stream = assembly.GetManifestResourceStream(fileName);
            string html = "";
            using (var reader = new StreamReader(stream))
            {
                html = reader.ReadToEnd();
            }
            view.Source = new HtmlWebViewSource { Html = html };
        }
    }
}
