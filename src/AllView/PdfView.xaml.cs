/*
 * Points the pdfWebView control at the given file name; the configuration and refresh members hold
 * no state, so getting the configuration always yields an empty list.
 */
using RentaZa.Utility;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace RentaZa.AllView
{
	public partial class PdfView : ContentView, IConfigurationSerializer 
	{
		public PdfView (string fileName)
		{
			InitializeComponent ();
            // Must follow InitializeComponent, which creates pdfWebView from the markup.
            pdfWebView.Uri = fileName;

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
