// Stand-in for the PlayCaddy launcher badge: the count is handed to the phone.
using Android.Content;

namespace PlayCaddy.Droid
{
	public class Badge
	{
		public Badge(Context context)
		{
		}

		public void count(int n)
		{
			Stubs.Phone.Current.Report("badge " + n);
		}
	}
}
