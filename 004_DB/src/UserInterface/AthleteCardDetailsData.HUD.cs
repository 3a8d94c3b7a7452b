using System.Collections.Generic;
using DB;
using Game;

namespace UserInterface
{
	/// <summary>
	/// The names the batting HUD's athlete stats read on a card (BattingAthleteStats and its
	/// container): the athlete with its ratings, its stars, its perk and its tier, all taken from
	/// the card's own fields.
	/// </summary>
	public partial struct AthleteCardDetailsData
	{
		public HudAthlete AthleteData { get { return new HudAthlete(this); } }

		/// <summary>The average star rating, whole stars.</summary>
		public int Star { get { return (int)averageStars; } }

		public Utils.IPerkData AthletePerk { get { return new HudPerk(perkType); } }

		/// <summary>Elite for a super athlete; the other tiers have no HUD tier.</summary>
		public Utils.AthleteTier? Tier { get { return isSuperAthete ? Utils.AthleteTier.Elite : (Utils.AthleteTier?)null; } }

		/// <summary>The athlete of a card with the ratings the HUD shows (an attribute's value).</summary>
		public class HudAthlete
		{
			private readonly List<AthleteAttributeData> m_stars;

			public HudAthlete(AthleteCardDetailsData card)
			{
				AthleteID = card.athleteId;
				Name = card.nickname != null ? card.nickname.GetLocalizedString().Text : string.Empty;
				m_stars = card.athleteStars;
			}

			public Athlete.ID AthleteID { get; private set; }

			public string Name { get; private set; }

			public int Strike { get { return Value(AthleteAttributeType.PitchingVelocity); } }

			public int Control { get { return Value(AthleteAttributeType.PitchingControl); } }

			public int Contact { get { return Value(AthleteAttributeType.BattingMechanics); } }

			public int Power { get { return Value(AthleteAttributeType.BattingPower); } }

			private int Value(AthleteAttributeType type)
			{
				if (m_stars != null)
				{
					foreach (AthleteAttributeData attribute in m_stars)
					{
						if (attribute.type == type)
						{
							return attribute.value;
						}
					}
				}
				return 0;
			}
		}

		private class HudPerk : Utils.IPerkData
		{
			public HudPerk(PerkTypes id)
			{
				ID = id;
			}

			public PerkTypes ID { get; private set; }
		}
	}
}
