/*
 * Describes one reward row loaded from a table: its index, category, weight, type, subtypes and an
 * amount range whose bounds map to the AmountMin and AmountMax columns. Concrete subclasses decide
 * how a row becomes a RewardItem, and by default the list builder wraps a single such item.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Engine.Database;
using Ixtarex.Engine.TableLoader;
using Ixtarex.Util;

namespace Game
{
	public abstract class DatabaseReward
	{
		public enum Categories
		{
			c_regular,
			c_additional
		}

		public abstract RewardItem CreateRandomReward(RewardItem.TrackingSource source, World world, PlayerProfileComponent profile = null);
		public DatabaseReward()
		{
			// Quantity must exist before the loader sets QuantityMin or QuantityMax, because both
			// write straight into it.
			Quantity = new Range();
		}

		[ColumnName("Index")]
		public int Id { get; set; }

		public Categories Category { get; protected set; }

		public float Weight { get; set; }
		public Range Quantity { get; protected set; }

		public string Type { get; set; }
		public string Subtype { get; set; }
		public string Subtype2 { get; set; }
		public string Subtype3 { get; set; }

		[ColumnName("AmountMin", 1)]
		public int QuantityMin { get { return Quantity.Min; } set { Quantity.Min = value; } }

		[ColumnName("AmountMax", 1)]
		public int QuantityMax { get { return Quantity.Max; } set { Quantity.Max = value; } }

		[ColumnName("CarouselPicture")]
		public string CarouselImage { get; protected set; }

		/// <summary>
		/// By default this returns a one-element list from CreateRandomReward, and subclasses can
		/// override it to return more.
		/// </summary>
		public virtual List<RewardItem> CreateRandomRewards(RewardItem.TrackingSource source,
											   World world, 
											   PlayerProfileComponent profile = null)
		{
			var rewards = new List<RewardItem>();
			rewards.Add(CreateRandomReward(source, world, profile));
			return rewards;
		}

		public class Range
		{
			public int Min { get; set; }
			public int Max { get; set; }
			/// <summary>
			/// Max minus Min, so 3 to 7 gives 4.
			/// </summary>
			public int Width { get { return Max - Min; } }
		}
	}
}
