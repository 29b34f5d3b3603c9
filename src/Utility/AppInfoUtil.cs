/*
 * Saves four profile attributes under fixed keys in the per-user store and reads them back. Get
 * adds only the keys that exist for that user, so its dictionary holds between zero and four
 * entries.
 */
using System.Collections.Generic;

namespace RentaZa.Utility
{
	public class AppInfoUtil
	{
		public static void Set(string age, string gender, string user, string city, string mmg)
		{
			Backend.Store.Set<string>("age", age, user);
			Backend.Store.Set<string>("gender",gender, user);
			Backend.Store.Set<string>("city", city, user);
			Backend.Store.Set<string>("mmg",mmg, user);
		}

		public static Dictionary<string,string> Get(string user)
		{
			var res=new Dictionary<string,string>();
			if(Backend.Store.ContainsKey("age", user))
				res.Add("age", Backend.Store.Get<string>("age", user));
			if(Backend.Store.ContainsKey("gender", user))
				res.Add("gender", Backend.Store.Get<string>("gender", user));
			if(Backend.Store.ContainsKey("city", user))
				res.Add("city", Backend.Store.Get<string>("city", user));
			if(Backend.Store.ContainsKey("mmg", user))
				res.Add("mmg", Backend.Store.Get<string>("mmg", user));

			return res;
		}
	}
}
