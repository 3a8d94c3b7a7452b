/*
 * World extensions that find a player's profile object through the profile manager and then its
 * PlayerProfileComponent. Overloads without a credential, or with a null source or null source
 * FedId, fall back to Credential.Me.
 */
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;
using System;

namespace Game
{
	/// <summary>
	/// Carries the credential of the profile to be loaded.
	/// </summary>
	public class LoadProfileRequestedEventArgs : EventArgs
	{
		public readonly Credential FedId;

		public LoadProfileRequestedEventArgs(Credential fedId)
		{
			FedId = fedId;
		}
	}

	static class PlayerProfileSceneExtension
	{
		public static PlayerProfileComponent GetProfileComponent(this World world)
		{
			return GetProfileComponent(world, Credential.Me);
		}

		public static PlayerProfileComponent GetProfileComponent(this World world, Credential credential)
		{
			// Returns null when no profile object exists for the credential.
			return GetProfileGameObject(world, credential)?.GetComponent<PlayerProfileComponent>();
		}

		public static PlayerProfileComponent GetProfileComponent(this World world, RemoteSource source)
		{
			return GetProfileComponent(world, source?.FedId ?? Credential.Me);
		}

		public static GameObject GetProfileGameObject(this World world)
		{
			return GetProfileGameObject(world, Credential.Me);
		}

		public static GameObject GetProfileGameObject(this World world, Credential credential)
		{
			return (world.GetProfileManager() as ProfileManagerComponent).GetProfileGameObject(credential);
		}
	}
}
