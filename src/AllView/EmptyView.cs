/*
 * A blank white placeholder view that fulfils the configuration-serializer contract with an empty
 * configuration, an ignored setter and a refresh that does nothing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using RentaZa.Utility;

namespace RentaZa.AllView
{
    public class EmptyView : ContentView, IConfigurationSerializer
	{
		public EmptyView()
		{
			Content = new ContentView();
			Content.BackgroundColor = Color.FromHex("#ffffff");
		}

		public List<string> GetConfiguration()
		{
			// Nothing is stored, so callers always receive an empty list.
			var values = new List<string>();
			return values;
		}

		public void SetConfiguration(List<string> configuration)
		{
		}

		public async Task Refresh()
		{
		}
	}
}
