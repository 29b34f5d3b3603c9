using System;
using PerpetualEngine.Storage;
using Newtonsoft.Json;

namespace RentaZa.Backend
{
	/// <summary>
	/// Keys are "name_userCF" in the "RentaZa" group, so one name can hold a separate value per
	/// user; values shared by all users pass "allusers".
	/// </summary>
	public class Store
	{
		public static void Set<T>(string name, object obj, string userCF)
		{
			SimpleStorage store = SimpleStorage.EditGroup ("RentaZa");

            // The cast throws InvalidCastException when obj is not of the requested type.
            store.Put<T> (name + "_" + userCF, (T)obj);
		}

		public static void Set(string name, object obj, string userCF)
		{
			Set<object>(name, obj, userCF);
		}

		public static string Get(string name, string userCF)
		{
			return Get<string>(name, userCF);
		}

		public static T Get<T>(string name, string userCF)
		{
			SimpleStorage store = SimpleStorage.EditGroup ("RentaZa");
			// Callers that must tolerate a missing key check ContainsKey first, since Get throws
			// instead of returning a default.
			if (store.HasKey (name + "_" + userCF)) {
				return store.Get<T> (name + "_" + userCF);
			} else {
				throw new Exception ("RentaZa: Object " + name + " not found in store.");
			}
		}

		public static Boolean ContainsKey (string name, string userCF)
		{
			SimpleStorage store = SimpleStorage.EditGroup ("RentaZa");
			if (store.HasKey (name + "_" + userCF)) {
				return true;
			}
			return false;
		}

		public static void Delete(string name, string userCF)
		{
			SimpleStorage store = SimpleStorage.EditGroup ("RentaZa");
			store.Delete (name + "_" + userCF);
		}
	}
}
