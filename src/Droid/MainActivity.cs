/*
 * Android start-up: after Forms.Init it registers the device resolver and the geolocation and
 * media-picker services, then builds the App, marks it as android, hands it the push registration
 * and loads it.
 */
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using XLabs.Ioc;
using XLabs.Platform.Device;
using XLabs.Platform.Services.Geolocation;
using XLabs.Platform.Services.Media;
using static RentaZa.Backend.StaticVariables;

namespace RentaZa.Droid
{
	/// <summary>
	/// The app's Android entry: starts Xamarin.Forms, registers the phone's services and loads the
	/// app.
	/// </summary>
	public class MainActivity : FormsAppCompatActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			// Forms.Init must run before the services are registered and App is built.
			Forms.Init(this, bundle);

			Resolver.SetResolver(new SimpleContainer().Register<IDevice>(t => AndroidDevice.CurrentDevice).GetResolver());
			DependencyService.Register<IGeolocator, Geolocator>();
			DependencyService.Register<IMediaPicker, MediaPicker>();

			var app = new App();
			app.deviceType = "android";
			app.NotificationsRegisterFunc = () => Stubs.Phone.Current.RegisterPush(Constants.SenderID);
			LoadApplication(app);
		}
	}
}
