/*
 * Defines the claimable reward item base and argument records for item, currency received and
 * currency spent events. A reward's Type is its class name minus the RewardItem suffix, and its Id
 * joins Type with the non-empty subtypes using underscores. Parse goes the other way, building an
 * instance from a name such as HardCurrency_SC1. Claim can succeed only once per item, and
 * TrackingSource records where a reward came from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Game;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Logs;
using Ixtarex.OnlinePlatform.Generic;
using Ixtarex.Util;


namespace Game
{
	public class ItemOpArgs
	{
		public string Id { get; set; }
		public int Quantity { get; set; }
	}
	public class CurrencyReceivedArgs : ItemOpArgs
	{
		public RewardItem.TrackingSource Source { get; set; }
	}
	public class CurrencySpentArgs : ItemOpArgs
	{
		public int Level { get; set; }

		public List<RewardItem> Bought { get; set; }
		public GameTrackingComponent.ItemName Item { get; set; }
		public GameTrackingComponent.SpendAction Action { get; set; }
		public GameTrackingComponent.Screen Location { get; set; }

        public int OOR_HC { get; set; }
        public int OOR_OC { get; set; }
    }

	public abstract class RewardItem
	{
		public struct RewardType
		{
			public const string c_softCurrency = "SoftCurrency";
			public const string c_hardCurrency = "HardCurrency";
			public const string c_playerXP = "PlayerXP";
			public const string c_otherCurrency = "OtherCurrency";
		}


		private string _guid;

		/// <summary>
		/// Splits on underscores: the first part plus RewardItem names the class, and the next
		/// three parts fill the subtypes while any further parts are ignored. For example,
		/// HardCurrency_SC1 with quantity 5 gives a HardCurrencyRewardItem with Quantity 5, Subtype
		/// SC1 and Subtype2 null. Null input, an unknown class or a non-RewardItem type all return
		/// null.
		/// </summary>
		public static RewardItem Parse(string nameWithParams, int quantity, TrackingSource source)
		{
			var nameParts = nameWithParams?.Trim()?.Split('_');
			RewardItem rewardItem = null;

			if (nameParts?.Length > 0)
			{
				var type = TypeUtil.GetType(nameParts[0] + "RewardItem");
				if (type == null)
				{
					return null;
				}

				rewardItem = SuperActivator.CreateInstance(type) as RewardItem;

				if (rewardItem != null)
				{
					rewardItem.Quantity = quantity;
					rewardItem.Subtype = nameParts?.Length > 1 ? nameParts[1] : null;
					rewardItem.Subtype2 = nameParts?.Length > 2 ? nameParts[2] : null;
					rewardItem.Subtype3 = nameParts?.Length > 3 ? nameParts[3] : null;

                    rewardItem.From = source;
                }
			}

			return rewardItem;
		}

		public RewardItem() { }

		/// <summary>
		/// A null row leaves all three subtypes null.
		/// </summary>
		public RewardItem(int quantity, DatabaseReward reward, TrackingSource source)
		{
			Quantity = quantity;
			From = source;

            if (reward != null)
            {
                Subtype = reward.Subtype;
                Subtype2 = reward.Subtype2;
                Subtype3 = reward.Subtype3;
            }
			
		}
        public RewardItem Clone()
		{
            // Parse sees only Type, so the subtypes are copied afterwards; Claimed and Guid are
            // not carried over, and the clone gets a fresh Guid when it is first read.
            RewardItem reward = RewardHelper.CreateRewardItem(this.Type, this.Quantity, this.From);
			if (reward != null)
			{
                reward.Subtype = Subtype;
                reward.Subtype2 = Subtype2;
                reward.Subtype3 = Subtype3;
			}
			return reward;
		}


		public virtual void Claim(World world, PlayerProfileComponent profile)
		{
			ClaimNoTracking(world, profile);

			if (world.IsServer())
			{
			}
		}

		public string Id
		{
			get => string.Join("_", new[] { Type, Subtype, Subtype2, Subtype3 }.Where(x => !string.IsNullOrEmpty(x)));
		}

		public string Type
		{
			get
			{
				string typeName = GetType().Name;
				// Removes the last ten characters, the length of RewardItem; a class name shorter
				// than that makes Remove throw.
				return typeName.Remove(typeName.Length - "RewardItem".Length);
			}
		}

		public string Subtype { get; set; }
		public string Subtype2 { get; set; }
		public string Subtype3 { get; set; }

		public int Quantity { get; set; }

		public bool Claimed { get; set; }

        
        /// <summary>
        /// In what context the reward was claimed.
        /// </summary>
		public TrackingSource From { get; set; }

		/// <summary>
		/// Generated lazily on first read, and setting it to null or empty makes the next read
		/// generate a new one.
		/// </summary>
		public string Guid {
			get {
				if (string.IsNullOrEmpty(_guid))
				{
					_guid = System.Guid.NewGuid().ToString();
				}
					
				return _guid;
			}
			set {
				_guid = value;
			}
		}

		public struct TrackingSource : IEquatable<TrackingSource>
		{
			public GameTrackingComponent.IncomeSource From { get; set; }
			public string CrateId { get; set; }
			public string Data { get; set; }
			public int Step { get; set; }

			public static implicit operator TrackingSource(GameTrackingComponent.IncomeSource value)
			{
				return new TrackingSource() { From = value };
			}

			public static implicit operator GameTrackingComponent.IncomeSource(TrackingSource value)
			{
				return value.From;
			}

			/// <summary>
			/// Compares all four fields, and GetHashCode hashes the same four, so equal sources
			/// hash alike as dictionary keys.
			/// </summary>
			public static bool operator ==(TrackingSource x, TrackingSource y)
			{
				return (
						(x.From == y.From) &&
						(x.Data == y.Data) &&
						(x.Step == y.Step) &&
						(x.CrateId == y.CrateId)
						);
			}

			public static bool operator !=(TrackingSource x, TrackingSource y)
			{
				return !(x == y);
			}

			public override int GetHashCode()
			{
				return Tuple.Create(From, Data, Step, CrateId).GetHashCode();
			}

			public override bool Equals(object other)
			{
				return other is TrackingSource && this == (TrackingSource)other;
			}

			public bool Equals(TrackingSource other)
			{
				return this == other;
			}
		};

		/// <summary>
		/// A second claim on the same item throws before anything changes.
		/// </summary>
		protected void ClaimNoTracking(World world, PlayerProfileComponent profile)
		{
			if (Claimed)
			{
				throw new InvalidOperationException("Reward can be claimed only once.");
			}

			Claimed = true;
		}

		public virtual string GetImage(World world, PlayerProfileComponent profile = null) { return string.Empty; }
		public virtual string GetName(World world, PlayerProfileComponent profile = null) { return "Reward"; }


		/// <summary>
		/// GetName supplies both name and locId in the display dictionary.
		/// </summary>
		public virtual Dictionary<string, object> GetObject(World world, PlayerProfileComponent profile = null)
		{
			string name = GetName(world, profile);
			var o = new Dictionary<string, object> {
				{ "id", Id },
				{ "name", name },
				{ "count", Quantity },
				{ "img", GetImage(world, profile) },
				{ "locId", name },
				{ "locDescId", "Tag_here" },
				{ "type", Type }
			};

			return o;
		}
	}
}
