// Stand-in for Azure Mobile Engagement, an analytics service: each call is handed to the phone,
// which shows it as an analytics line.
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Azure.Engagement.Xamarin
{
	public static class EngagementAgent
	{
		public static void StartActivity(string name, Dictionary<string, string> extras = null, object options = null)
		{
			Send("start activity " + name, extras);
		}

		public static void EndActivity()
		{
			Send("end activity", null);
		}

		public static void SendEvent(string name, Dictionary<string, string> extras)
		{
			Send("event " + name, extras);
		}

		public static void SendAppInfo(Dictionary<string, string> extras)
		{
			Send("app info", extras);
		}

		static void Send(string what, Dictionary<string, string> extras)
		{
			var data = extras == null ? "" : " " + string.Join(", ", extras.Select(e => e.Key + "=" + e.Value));
			Stubs.Phone.Current.Report("analytics " + what + data);
		}
	}
}
