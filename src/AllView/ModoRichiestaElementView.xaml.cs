/*
 * Shows one request mode as a label and an icon, with an id kept alongside; name and icon pass
 * straight through to the XAML controls.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RentaZa.PCL.CustomControls;


namespace RentaZa.AllView
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ModoRichiestaElementView : ContentView
	{
		public int ModoId { get; set; }

		public string ModoNome
		{
			get { return modoNome.Text; }
			set { modoNome.Text = value; }
		}

		public string ModoIcona
		{
			get
			{
				// The cast holds when Source was set by the setter below, which builds a file
				// image source.
				return ((FileImageSource)modoIcona.Source).File;
			}
			set
			{
				modoIcona.Source = ImageSource.FromFile(value);
			}
		}

		public ModoRichiestaElementView(int idx, string nome, string icona)
		{
			// Must run before the property setters, since they write to controls this call
			// creates.
			InitializeComponent();
			this.ModoId = idx;
			this.ModoNome = nome;
            this.ModoIcona = icona;
        }
    }
}
