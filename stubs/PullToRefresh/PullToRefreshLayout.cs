// Stand-in for Refractored.XamForms.PullToRefresh: a pull on the content runs RefreshCommand when
// pulling is enabled and no refresh is running.
using System.Windows.Input;
using Xamarin.Forms;

namespace Refractored.XamForms.PullToRefresh
{
	public class PullToRefreshLayout : ContentView
	{
		public static readonly BindableProperty IsPullToRefreshEnabledProperty = BindableProperty.Create(nameof(IsPullToRefreshEnabled), typeof(bool), typeof(PullToRefreshLayout), true);
		public static readonly BindableProperty IsRefreshingProperty = BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(PullToRefreshLayout), false, BindingMode.TwoWay);
		public static readonly BindableProperty RefreshCommandProperty = BindableProperty.Create(nameof(RefreshCommand), typeof(ICommand), typeof(PullToRefreshLayout), null);
		public static readonly BindableProperty RefreshColorProperty = BindableProperty.Create(nameof(RefreshColor), typeof(Color), typeof(PullToRefreshLayout), Color.Default);

		public bool IsPullToRefreshEnabled
		{
			get { return (bool)GetValue(IsPullToRefreshEnabledProperty); }
			set { SetValue(IsPullToRefreshEnabledProperty, value); }
		}

		public bool IsRefreshing
		{
			get { return (bool)GetValue(IsRefreshingProperty); }
			set { SetValue(IsRefreshingProperty, value); }
		}

		public ICommand RefreshCommand
		{
			get { return (ICommand)GetValue(RefreshCommandProperty); }
			set { SetValue(RefreshCommandProperty, value); }
		}

		public Color RefreshColor
		{
			get { return (Color)GetValue(RefreshColorProperty); }
			set { SetValue(RefreshColorProperty, value); }
		}

		/// <summary>What the renderer does when the user pulls the content down.</summary>
		public bool SendPull()
		{
			if (!IsPullToRefreshEnabled || IsRefreshing || RefreshCommand == null || !RefreshCommand.CanExecute(null))
				return false;
			RefreshCommand.Execute(null);
			return true;
		}
	}
}
