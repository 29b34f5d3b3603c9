/*
 * Keeps a back-navigation stack for the body area. Push snapshots the view's type, its serialized
 * configuration and the menu header state. Pop rebuilds the view from that type, restores its
 * configuration and puts back the header state.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace RentaZa.Utility
{
	/// <summary>
	/// Snapshot of the menu header state saved with each view. TopLine is not part of it, so Pop
	/// leaves it unchanged.
	/// </summary>
	public class HistoryItem
	{
		public Type ViewType { get; set; }
		public List<string> Configuration { get; set; }
		public bool IsSelfieVisible { get; set; }
		public bool IsHelpVisible { get; set; }
		public bool IsMenu2Visible { get; set; }

		public ImageSource HelpSource { get; set; }
		public string HeaderLabel { get; set; }
	}
	public class HistoryManager
	{
		/// <summary>
		/// The view must implement IConfigurationSerializer, or the cast throws before anything is
		/// pushed.
		/// </summary>
		public static void Push(View view)
		{
			((App)App.Current).NavigationHistory.Push (new HistoryItem (){ ViewType = view.GetType (), Configuration = ((IConfigurationSerializer)view).GetConfiguration (), IsSelfieVisible = ((App)App.Current).menuView.Selfie.IsVisible, HelpSource = ((App)App.Current).menuView.HelpButtonImage.Source, HeaderLabel= ((App)App.Current).menuView.MenuLabel.Text, IsHelpVisible = ((App)App.Current).menuView.HelpButtonImage.IsVisible,IsMenu2Visible=((App)App.Current).menuView.MenuLabel2.IsVisible});
		}

		public static void Pop(){
			var item = ((App)App.Current).NavigationHistory.Pop ();
			// Activator needs a public parameterless constructor on the saved type. The state is
			// then restored only through SetConfiguration.
			var instance=(ContentView)Activator.CreateInstance (item.ViewType);
			((IConfigurationSerializer)instance).SetConfiguration (item.Configuration);
			((App)App.Current).menuView.BodyAreaContentView.Content = instance;
			((App)App.Current).menuView.Selfie.IsVisible = item.IsSelfieVisible;
			((App)App.Current).menuView.MenuLabel.Text=item.HeaderLabel;
			((App)App.Current).menuView.HelpButtonImage.IsVisible = item.IsHelpVisible;
			((App)App.Current).menuView.HelpButtonImage.Source = item.HelpSource;
			((App)App.Current).menuView.MenuLabel2.IsVisible = item.IsMenu2Visible;
		}

		public static void Clear()
		{
			((App)App.Current).NavigationHistory.Clear ();
		}
	}
}
