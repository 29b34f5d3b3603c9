/*
 * Adds three bindable settings to a label: the font file and font name for the platform renderer
 * to use, and an underline flag that is off by default.
 */
using Xamarin.Forms;

namespace RentaZa.PCL.CustomControls
{
	/// <summary>
	/// A label that names its font file (drawn by the platform renderer) and can be underlined.
	/// </summary>
	public class LabelPlus : Label
	{
		/// <summary>
		/// Null by default, which means no font file is named.
		/// </summary>
		public static readonly BindableProperty FontFileProperty = BindableProperty.Create(nameof(FontFile), typeof(string), typeof(LabelPlus), null);
		public static readonly BindableProperty FontNameProperty = BindableProperty.Create(nameof(FontName), typeof(string), typeof(LabelPlus), null);
		public static readonly BindableProperty IsUnderlineProperty = BindableProperty.Create(nameof(IsUnderline), typeof(bool), typeof(LabelPlus), false);

		public string FontFile
		{
			get { return (string)GetValue(FontFileProperty); }
			set { SetValue(FontFileProperty, value); }
		}

		public string FontName
		{
			get { return (string)GetValue(FontNameProperty); }
			set { SetValue(FontNameProperty, value); }
		}

		public bool IsUnderline
		{
			get { return (bool)GetValue(IsUnderlineProperty); }
			set { SetValue(IsUnderlineProperty, value); }
		}
	}
}
