/*
 * Adds one gesture recognizer to a view, then to a ScrollView's content (recursively) or to a
 * StackLayout's direct children. The exact type checks mean subclasses get only the top-level
 * recognizer.
 */
using Xamarin.Forms;

namespace RentaZa.Utility
{
	public class GestureManager
	{
		public GestureManager ()
		{
		}

		public static void AddGesture(View v, IGestureRecognizer gest)
		{
			if (v == null || gest == null)
				return;
			v.GestureRecognizers.Add (gest);
			if (v.GetType () == typeof(ScrollView)) {
				AddGesture (((ScrollView)v).Content, gest);
				return;
			}
			if (v.GetType () == typeof(StackLayout)) {
				foreach (View child in ((StackLayout)v).Children) {
					child.GestureRecognizers.Add (gest);
				}
			}
		}
	}
}
