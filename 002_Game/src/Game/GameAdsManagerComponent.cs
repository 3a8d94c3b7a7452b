/*
 * On clients, it attaches handlers to the CRM ad component when the component starts and detaches
 * them when it stops; servers skip both steps. The ad component is fetched asynchronously and tied
 * to the level's cancellation token. CurrentSection is exposed through the fast-access token
 * scheme, where token 1 at level 0 is this class's own property and deeper levels are handed to
 * the base table.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Sequences;
using System;
using System.Threading.Tasks;
using Ixtarex.Util;
using Ixtarex.DeltaDNA;
using Ixtarex.OnlinePlatform;
using System.Runtime.CompilerServices;
using Ixtarex.Logs;

namespace Game
{
	[Component("Game Specific/MetaGame/Ads", false), KeepInHeadlessMode(true)]
    public class GameAdsManagerComponent : PropertyTableComponent, IFastAccess
    {
		private static System.Collections.Generic.Dictionary<FastTokenKey, int> __FastAccessMap;

		public override void OnStart()
		{
			base.OnStart();
			if (!World.IsServer())
			{
				// Runs in the background, and if the level's token is cancelled the fetch ends
				// quietly.
				MoreAsync.FireAndForgetTask(InitCrmAsync(World.LevelCancellationToken));
			}
		}

		public override void OnStop()
        {
			base.OnStop();

			if (!World.IsServer())
			{
				// GetCRM can return null, so the null-conditional skips detaching when there is no
				// CRM or no ad component.
				var ads = World.GetCRM()?.GetUserComponent<AdsComponent>();
				if (ads != null)
				{
					ads.AdAvailable -= OnAdAvailable;
					ads.AdError -= OnAdError;
					ads.RewardReceived -= OnRewardReceived;
				}
			}
        }


		[Scriptable]
		public void DisplayAgePopup()
		{

		}

		/// <summary>
		/// Only cancellation is swallowed here, and any other exception surfaces on the
		/// fire-and-forget task.
		/// </summary>
		private async Task InitCrmAsync(System.Threading.CancellationToken ct)
		{
			try
			{
				if (World.GetCRM() != null)
				{
					var ads = await World.GetCRM().GetUserComponentAsync<AdsComponent>(ct);
					if (ads != null)
					{
						ads.AdAvailable += OnAdAvailable;
						ads.AdError += OnAdError;
						ads.RewardReceived += OnRewardReceived;
					}
				}
			}
			catch (OperationCanceledException) { }
		}

		static bool launched = false;
		/// <summary>
		/// Returns false on the first call across all instances and true after that, because
		/// launched is static.
		/// </summary>
		private bool NativeCanEnterSectionMainMenu()
		{
			bool launchedBefore = launched;
			launched = true;
			return launchedBefore;
		}


		void OnAdAvailable(object sender, AdsComponent.AdAvailabilityEvent e)
		{
		}

		void OnAdError(object sender, AdsComponent.AdErrorEventData e)
		{
		}

		void OnRewardReceived(object sender, AdsComponent.RewardReceivedArgs e)
		{
		}



		#region Properties

		public string CurrentSection { get; set; }

		#endregion

		#region IFastAccess implementation

		/// <summary>
		/// Level 0 addresses this class's own properties and throws FastAccessException for an
		/// unknown token. Higher levels are decremented and passed to the base class.
		/// </summary>
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			if (level == 0)
			{
				switch (token)
				{
					case 1:
						CurrentSection = (string)value;
						break;
					default:
						throw new FastAccessException(token);
				}
			}
			else
			{
				base.__n93c51a8a61f0a7dde6eca4fe(token, level - 1, value);
			}
		}

		object IFastAccess.GetFastValue(int token, int level)
		{
			object returnValue;
			if (level == 0)
			{
				switch (token)
				{
					case 1:
						returnValue = CurrentSection;
						break;
					default:
						throw new FastAccessException(token);
				}
			}
			else
			{
				returnValue = base.__n7e112281d370f3d69a0cd4d1(token, level - 1);
			}
			return returnValue;
		}

		/// <summary>
		/// Own keys map to their token with the level packed from bit 24 up, so CurrentSection at
		/// level 2 gives 1 | (2 &lt;&lt; 24) = 33554433. Unknown keys go to the base with level +
		/// 1. Synchronized guards the lazy creation of the map.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected static int bti(FastTokenKey fastTokenKey, int level)
		{
			if (__FastAccessMap == null)
			{
				__FastAccessMap = new System.Collections.Generic.Dictionary<FastTokenKey, int>(1){{new FastTokenKey("[Game.dll]Game.GameAdsManagerComponent","CurrentSection"), 1}};
            }
			int value;
			if (!__FastAccessMap.TryGetValue(fastTokenKey, out value))
			{
				value = PropertyTableComponent.__ne3d4c169e652bd281002979e(fastTokenKey, level + 1);
			}
			else
			{
				value |= level << 24;
			}
			return value;
		}

		#endregion
	}
}
