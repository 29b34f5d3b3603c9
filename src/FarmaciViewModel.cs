/*
 * Backs a list page. It holds an observable collection of Prescrizione items and a refresh command
 * that reloads backend data for the current user. IsBusy is set while the reload runs, and the
 * owning view is asked to redraw once it finishes.
 */
using System;
using System.ComponentModel;
using RentaZa.BusinessObjects;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using System.Windows.Input;
using RentaZa.Backend;
using System.Threading.Tasks;
using RentaZa.Utility;

namespace RentaZa
{
	#region My Screening view
	public class FarmaciViewModel : INotifyPropertyChanged
	{
		#region Private fields
		IConfigurationSerializer view;
		#endregion

		#region Constructors
		public FarmaciViewModel(IConfigurationSerializer page)
		{
            this.view = page;
			Items = new ObservableCollection<Prescrizione>();
			
		}
        #endregion

        bool isBusy;
		public ObservableCollection<Prescrizione> Items { get; set; }
		
        public bool IsBusy { get { return isBusy; } set { if (isBusy == value) return; isBusy = value; OnPropertyChanged("IsBusy"); } }

		ICommand refreshCommand;
		public ICommand RefreshCommand
		{
			get
			{
				// The command is created on first read and cached, so every binding shares one
				// instance.
				return refreshCommand ??
				(refreshCommand = new Command(async () => await ExecuteRefreshCommand()));
			}
		}

		async Task ExecuteRefreshCommand()
		{
			// A refresh started while one is still running returns at once, so backend calls do
			// not overlap.
			if (IsBusy)
				return;
			IsBusy = true;
			Items.Clear();

			// CurrentCF is read from the shared App instance, so the command loads data for
			// whichever user is set when it runs.
			var CF = ((App)(Application.Current)).CurrentCF;
			var t = BackendManager.GetToken(CF);

			await BackendManager.RetrieveData(CF, t);

			IsBusy = false;
			// The view redraws only after IsBusy has been cleared.
			view.Refresh();
		}
		public event PropertyChangedEventHandler PropertyChanged;
		public void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged == null)
				return;
			PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
	#endregion
}
