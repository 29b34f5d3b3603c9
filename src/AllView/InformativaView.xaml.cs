/*
 * Shows an HTML document embedded in the assembly inside a web view. The constructor reads the
 * resource once into a string and wraps it in an HtmlWebViewSource. Configuration and Refresh do
 * nothing, so the page never changes after construction.
 */
using System.Collections.Generic;
using System.IO;
using RentaZa.PCL.CustomControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RentaZa.AllView
{
	[XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class InformativaView : ContentView, Utility.IConfigurationSerializer
    {
        public InformativaView ()
        {
            InitializeComponent ();

            // DottedLineView only locates the assembly holding the resource.
            var assembly = typeof(DottedLineView).Assembly;
            // The name must match the embedded resource exactly, or the stream is null and
            // StreamReader throws.
            var stream = assembly.GetManifestResourceStream("RentaZa.PCL.Files.Informativa.html");
            string text = "";

            using (var reader = new System.IO.StreamReader(stream))
            {
                text = reader.ReadToEnd();
            }

            var source = new HtmlWebViewSource();
            source.Html = text;

            webViewInformativa.Source = source;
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
        }
    }
}
