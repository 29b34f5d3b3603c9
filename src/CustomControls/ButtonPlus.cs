using Xamarin.Forms;

namespace RentaZa.PCL.CustomControls
{
	/// <summary>
	/// A button whose text may keep its own case (Android draws buttons in capitals by default).
	/// </summary>
	public class ButtonPlus : Button
	{
		public static readonly BindableProperty TextAllCapsProperty = BindableProperty.Create(nameof(TextAllCaps), typeof(bool), typeof(ButtonPlus), true);

		public bool TextAllCaps
		{
			get { return (bool)GetValue(TextAllCapsProperty); }
			set { SetValue(TextAllCapsProperty, value); }
		}
	}
}
