/*
 * Holds what a platform renderer reads to draw a dotted line: its colour, its direction and its
 * dash and gap lengths, each a bindable property so styles and bindings can set them.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace RentaZa.PCL.CustomControls
{
	/// <summary>
	/// A dotted line: dash and gap lengths in Intervals, drawn by the platform renderer.
	/// </summary>
	public class DottedLineView : View
	{
		/// <summary>
		/// Color.Default stands for no colour chosen.
		/// </summary>
		public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(DottedLineView), Color.Default);
		public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(StackOrientation), typeof(DottedLineView), StackOrientation.Horizontal);
		/// <summary>
		/// Defaults to null rather than to a list, so no single list object becomes the shared
		/// default of every instance.
		/// </summary>
		public static readonly BindableProperty IntervalsProperty = BindableProperty.Create(nameof(Intervals), typeof(List<float>), typeof(DottedLineView), null);

		public Color Color
		{
			get { return (Color)GetValue(ColorProperty); }
			set { SetValue(ColorProperty, value); }
		}

		public StackOrientation Orientation
		{
			get { return (StackOrientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}

		public List<float> Intervals
		{
			get { return (List<float>)GetValue(IntervalsProperty); }
			set { SetValue(IntervalsProperty, value); }
		}
	}
}
