/*
 * Caches one T per credential, loaded lazily through the subclass's LoadUserData; ResetUserData
 * reloads only entries already cached.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;

namespace Game
{
	public abstract class GenericUserDataComponent<T> : Component
	{
		private Dictionary<Credential, T> perUserData = new Dictionary<Credential, T>();

		public void ResetUserData(Credential credential)
		{
			// Unrequested credentials stay unloaded, so a reset never forces a first load.
			if (perUserData.ContainsKey(credential))
			{
				perUserData[credential] = LoadUserData(credential);
			}
		}

		protected T GetUserData(Credential credential)
		{
			if (!perUserData.TryGetValue(credential, out var value))
			{
				value = LoadUserData(credential);
				perUserData.Add(credential, value);
			}
			return value;
		}

		protected abstract T LoadUserData(Credential credential);
	}
}
