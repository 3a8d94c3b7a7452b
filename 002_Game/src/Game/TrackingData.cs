/*
 * Holds one record's earned rewards, spent currency and other events, each list starting empty,
 * under a Guid string created on first read.
 */
using System;
using System.Collections.Generic;

namespace Game
{
	public class TrackingData
	{
		private string _guid;
		public String Guid
		{
			get
			{
				// Null or empty counts as unset.
				if (string.IsNullOrEmpty(_guid))
				{
					_guid = System.Guid.NewGuid().ToString();
				}
				return _guid;
			}
			set
			{
				_guid = value;
			}
		}
		public List<RewardItem> Earned { get; set; } = new List<RewardItem>();
		public List<CurrencySpentArgs> Spent { get; set; } = new List<CurrencySpentArgs>();
		public List<TrackingEvent> Other { get; set; } = new List<TrackingEvent>();
	}
}
