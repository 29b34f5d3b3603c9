using Xamarin.Forms;

namespace RentaZa.PCL.CustomControls
{
	/// <summary>
	/// An entry drawn without the platform underline; it adds no property of its own.
	/// </summary>
	public class CustomEntry : Entry
	{
	}
}
