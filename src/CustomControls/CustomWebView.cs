using Xamarin.Forms;

namespace RentaZa.PCL.CustomControls
{
	/// <summary>
	/// A web view set by an address string; it shows that address.
	/// </summary>
	public class CustomWebView : WebView
	{
		public static readonly BindableProperty UriProperty = BindableProperty.Create(nameof(Uri), typeof(string), typeof(CustomWebView), null,
			propertyChanged: (b, o, n) => ((CustomWebView)b).Source = (string)n);

		public string Uri
		{
			get { return (string)GetValue(UriProperty); }
			set { SetValue(UriProperty, value); }
		}
	}
}
