using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// An object that carries custom properties: the JSON keys starting with "_", which
	/// ICustomPropertiesConverter reads into CustomProperties and writes back beside its members.
	/// </summary>
	public interface ICustomProperties
	{
		CustomProperties CustomProperties { get; }
	}

	/// <summary>
	/// Custom values by key.
	/// </summary>
	public class CustomProperties : Dictionary<string, object>
	{
		public void AddOrReplace(string key, object value)
		{
			this[key] = value;
		}

		public void AddIfNotExists(string key, object value)
		{
			TryAdd(key, value);
		}

		/// <summary>
		/// The value under the key as a T, or defaultValue when there is none.
		/// </summary>
		public T Get<T>(string key, T defaultValue)
		{
			if (!TryGetValue(key, out object value) || value == null)
			{
				return defaultValue;
			}
			if (value is T typed)
			{
				return typed;
			}
			return JToken.FromObject(value).ToObject<T>();
		}

		public void ForEach(Action<KeyValuePair<string, object>> action)
		{
			foreach (var pair in this)
			{
				action(pair);
			}
		}
	}
}
