// Stand-in for PerpetualEngine SimpleStorage: the app's key-value storage, each group kept as a
// JSON file in the folder RENTAZA_HOME (default ~/.rentaza), values as JSON, so it survives a
// restart as on a phone.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace PerpetualEngine.Storage
{
	public class SimpleStorage
	{
		static readonly object gate = new object();
		readonly string path;

		SimpleStorage(string path)
		{
			this.path = path;
		}

		public static string Folder
		{
			get
			{
				var home = Environment.GetEnvironmentVariable("RENTAZA_HOME");
				return string.IsNullOrEmpty(home) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".rentaza") : home;
			}
		}

		public static SimpleStorage EditGroup(string name)
		{
			return new SimpleStorage(Path.Combine(Folder, name + ".json"));
		}

		public void Put<T>(string key, T value)
		{
			Change(values => values[key] = JsonConvert.SerializeObject(value));
		}

		public T Get<T>(string key)
		{
			lock (gate)
			{
				return Read().TryGetValue(key, out var json) ? JsonConvert.DeserializeObject<T>(json) : default(T);
			}
		}

		public bool HasKey(string key)
		{
			lock (gate)
			{
				return Read().ContainsKey(key);
			}
		}

		public void Delete(string key)
		{
			Change(values => values.Remove(key));
		}

		void Change(Action<Dictionary<string, string>> change)
		{
			lock (gate)
			{
				var values = Read();
				change(values);
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				File.WriteAllText(path, JsonConvert.SerializeObject(values, Formatting.Indented));
			}
		}

		Dictionary<string, string> Read()
		{
			return File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
		}
	}
}
