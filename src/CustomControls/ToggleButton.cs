/*
 * A tappable image with a checked state: its tap gesture flips IsChecked and then raises Clicked,
 * while every change to IsChecked or to either image file re-picks the picture through one shared
 * callback. IsChecked binds two-way, so a tap's flip reaches the bound source.
 */
using System;
using Xamarin.Forms;

namespace RentaZa.PCL.CustomControls
{
	/// <summary>
	/// A check image: a tap flips IsChecked and then raises Clicked; the image shown follows
	/// IsChecked.
	/// </summary>
	public class ToggleButton : Image
	{
		public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(ToggleButton), false, BindingMode.TwoWay, propertyChanged: OnImageChanged);
		public static readonly BindableProperty CheckedImageProperty = BindableProperty.Create(nameof(CheckedImage), typeof(string), typeof(ToggleButton), null, propertyChanged: OnImageChanged);
		public static readonly BindableProperty UnCheckedImageProperty = BindableProperty.Create(nameof(UnCheckedImage), typeof(string), typeof(ToggleButton), null, propertyChanged: OnImageChanged);
		public static readonly BindableProperty AnimateProperty = BindableProperty.Create(nameof(Animate), typeof(bool), typeof(ToggleButton), false);
		public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ToggleButton), null);

		public event EventHandler Clicked;

		public ToggleButton()
		{
			GestureRecognizers.Add(new TapGestureRecognizer((v, o) =>
			{
				// Toggle runs first, so Clicked handlers already read the new IsChecked.
				Toggle();
				Clicked?.Invoke(this, EventArgs.Empty);
			}));
		}

		public bool IsChecked
		{
			get { return (bool)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}

		public string CheckedImage
		{
			get { return (string)GetValue(CheckedImageProperty); }
			set { SetValue(CheckedImageProperty, value); }
		}

		public string UnCheckedImage
		{
			get { return (string)GetValue(UnCheckedImageProperty); }
			set { SetValue(UnCheckedImageProperty, value); }
		}

		public bool Animate
		{
			get { return (bool)GetValue(AnimateProperty); }
			set { SetValue(AnimateProperty, value); }
		}

		public object CommandParameter
		{
			get { return GetValue(CommandParameterProperty); }
			set { SetValue(CommandParameterProperty, value); }
		}

		/// <summary>
		/// Flips the state without raising Clicked.
		/// </summary>
		public void Toggle()
		{
			// Setting IsChecked goes through the bindable property, so OnImageChanged swaps the
			// image.
			IsChecked = !IsChecked;
		}

		/// <summary>
		/// Reads the current values rather than newValue, because it serves three properties and
		/// needs both the state and the image file.
		/// </summary>
		static void OnImageChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var button = (ToggleButton)bindable;
			var file = button.IsChecked ? button.CheckedImage : button.UnCheckedImage;
			// Example: with IsChecked true and CheckedImage empty, Source becomes null and no
			// picture shows, even when UnCheckedImage is set.
			button.Source = string.IsNullOrEmpty(file) ? null : ImageSource.FromFile(file);
		}
	}
}
