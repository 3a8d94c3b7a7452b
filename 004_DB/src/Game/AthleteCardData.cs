/*
 * Holds the state of one owned athlete card: one customisation element ID per equipment slot, a
 * chosen perk, progress per achievement event, a star adjustment per attribute, and a counter of
 * tier steps already applied. The two-argument constructor builds a fresh card with every slot at
 * Database.InvalidID and every attribute at 0. The copy constructor copies each collection into a
 * new instance. JsonSerialize and JsonDeSerialize round-trip the card through a JObject, storing
 * database IDs as strings and enum keys as invariant integer strings. ChangeTier raises the tier
 * counter and adds the database's card-evolution attribute increases into the star adjustments,
 * and SetDefaultComstomizeOptions fills slots from a club's default items that match the athlete's
 * role.
 */
using DB;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Game
{
	public partial class AthleteCardData
	{
		public const int SILVER_TIER_ID = 1;
		public const int GOLD_TIER_ID = 2;

		public const int NSTARS_FOR_LOWEST_TIER = 3;
		public const int NSTATS = 4;

		public const int NPOINTS_PER_STAR = 2;

		/// <summary>
		/// Holds one customisation element ID per equipment slot. Because it is a class it is
		/// shared by reference, which is why the AthleteCardData copy constructor builds a new one
		/// rather than assigning other's.
		/// </summary>
		public class CustomisationData
		{
			public AthleteCustomizationElement.ID helmet;
			public AthleteCustomizationElement.ID eyeBlack;
			public AthleteCustomizationElement.ID sleeves;
			public AthleteCustomizationElement.ID mitt;
			public AthleteCustomizationElement.ID glove;
			public AthleteCustomizationElement.ID bat;
			public AthleteCustomizationElement.ID pants;
			public AthleteCustomizationElement.ID shoes;

			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			public CustomisationData()
			{
			}

			/// <summary>
			/// When other is null, every slot keeps its field default. It is not set to
			/// Database.InvalidID the way the two-argument AthleteCardData constructor sets it.
			/// </summary>
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			public CustomisationData(CustomisationData other)
			{
				if (other != null)
				{
					helmet = other.helmet;
					eyeBlack = other.eyeBlack;
					sleeves = other.sleeves;
					mitt = other.mitt;
					glove = other.glove;
					bat = other.bat;
					pants = other.pants;
					shoes = other.shoes;
				}
			}
		}

		public Athlete.ID athleteId;
		public CustomisationData customisationData;
		public List<PerkTypes> perksToNotify;
		public Dictionary<EventsPerks, float> achievementsProgress;

		public PerkTypes chosenPerk;

		/// <summary>
		/// Signed star adjustment per attribute. The constructors and JsonDeSerialize give it a key
		/// for every AthleteAttributeType, so indexer reads in AddToAttributeStarModifier find one.
		/// </summary>
		public Dictionary<AthleteAttributeType, int> attributeStarModifiers;

		/// <summary>
		/// Count of tier steps already applied to this card. IncreaseAthleteTier adds one,
		/// ChangeTier never lowers it, and JsonSerialize writes it under "tierModifier".
		/// </summary>
		int tierModifier = 0;

		/// <summary>
		/// other and its three collections must be non-null, because the List and Dictionary copy
		/// constructors throw on null. Each collection is copied into a new instance, so later
		/// edits to either card stay separate.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public AthleteCardData(AthleteCardData other)
		{
			athleteId = other.athleteId;
			customisationData = new CustomisationData(other.customisationData);
			perksToNotify = new List<PerkTypes>(other.perksToNotify);
			achievementsProgress = new Dictionary<EventsPerks, float>(other.achievementsProgress);
			chosenPerk = other.chosenPerk;
			attributeStarModifiers = new Dictionary<AthleteAttributeType, int>(other.attributeStarModifiers);
			tierModifier = other.tierModifier;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public AthleteCardData(Athlete.ID athleteId, Tier.ID tier)
		{
			this.athleteId = athleteId;
			customisationData = new CustomisationData
			{
				helmet = Database.InvalidID,
				eyeBlack = Database.InvalidID,
				sleeves = Database.InvalidID,
				mitt = Database.InvalidID,
				glove = Database.InvalidID,
				bat = Database.InvalidID,
				pants = Database.InvalidID,
				shoes = Database.InvalidID
			};

			perksToNotify = new List<PerkTypes>();

			achievementsProgress = new Dictionary<EventsPerks, float>();

			chosenPerk = PerkTypes.None;

			attributeStarModifiers = new Dictionary<AthleteAttributeType, int>();

			// Seeding every attribute with 0 matters because AddToAttributeStarModifier reads the
			// current value through the indexer, which throws KeyNotFoundException for a missing
			// key.
			foreach (AthleteAttributeType attributeType in MiscExtensions.AllEnumValues<AthleteAttributeType>())
			{
				attributeStarModifiers.Add(attributeType, 0);
			}
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void AddToAttributeStarModifier(AthleteAttributeType attributeType, int change)
		{
			// Adds change to the stored count with no clamp, so a negative change lowers it. For
			// example, a stored 1 plus a change of 2 leaves 3.
			attributeStarModifiers[attributeType] = attributeStarModifiers[attributeType] + change;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void JsonSerialize(Database db, JObject jsonObject)
		{
			// Each ID is written as the string db.GetString returns, and JsonDeSerialize turns it
			// back with db.FindID, so both calls need the same database.
			jsonObject["athlete"] = db.GetString(athleteId);
			jsonObject["helmet"] = db.GetString(customisationData.helmet);
			jsonObject["eyeBlack"] = db.GetString(customisationData.eyeBlack);
			jsonObject["sleeves"] = db.GetString(customisationData.sleeves);
			jsonObject["mitt"] = db.GetString(customisationData.mitt);
			jsonObject["glove"] = db.GetString(customisationData.glove);
			jsonObject["bat"] = db.GetString(customisationData.bat);
			jsonObject["pants"] = db.GetString(customisationData.pants);
			jsonObject["shoes"] = db.GetString(customisationData.shoes);
			jsonObject["chosenPerk"] = (int)chosenPerk;
			// Keys are the attribute enum's integer written in invariant culture, so attribute 2
			// holding 3 stars becomes "2": 3. A null map writes no entry at all.
			if (attributeStarModifiers != null)
			{
				JObject modifiersJson = new JObject();
				foreach (AthleteAttributeType key in attributeStarModifiers.Keys)
				{
					modifiersJson[((int)key).ToStringInvariant()] = attributeStarModifiers[key];
				}
				jsonObject["attributeStarModifiers"] = modifiersJson;
			}
			// Stored the same way as the star adjustments, with float progress values under
			// integer event keys.
			if (achievementsProgress != null)
			{
				JObject progressJson = new JObject();
				foreach (EventsPerks eventType in achievementsProgress.Keys)
				{
					progressJson[((int)eventType).ToStringInvariant()] = achievementsProgress[eventType];
				}
				jsonObject["achievementsProgress"] = progressJson;
			}
			jsonObject["tierModifier"] = tierModifier;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void JsonDeSerialize(Database db, JObject jsonObject)
		{
			// The "athlete" key is read without the presence check that every field below gets, so
			// the JSON is expected to carry it.
			athleteId = db.FindID(jsonObject["athlete"].Value<string>());
			customisationData = new CustomisationData
			{
				helmet = FindCustomizationElementID(jsonObject, "helmet"),
				eyeBlack = FindCustomizationElementID(jsonObject, "eyeBlack"),
				sleeves = FindCustomizationElementID(jsonObject, "sleeves"),
				mitt = FindCustomizationElementID(jsonObject, "mitt"),
				glove = FindCustomizationElementID(jsonObject, "glove"),
				bat = FindCustomizationElementID(jsonObject, "bat"),
				pants = FindCustomizationElementID(jsonObject, "pants"),
				shoes = FindCustomizationElementID(jsonObject, "shoes")
			};
			// A missing "chosenPerk" falls back to PerkTypes.None; otherwise the stored integer is
			// cast back to the enum.
			chosenPerk = (jsonObject["chosenPerk"] == null) ? PerkTypes.None : (PerkTypes)jsonObject["chosenPerk"].Value<int>();
			// An existing map is kept and only overwritten below. A fresh one gets every attribute
			// at 0 so that later indexer reads succeed.
			if (attributeStarModifiers == null)
			{
				attributeStarModifiers = new Dictionary<AthleteAttributeType, int>();
				foreach (AthleteAttributeType attributeType in MiscExtensions.AllEnumValues<AthleteAttributeType>())
				{
					attributeStarModifiers.Add(attributeType, 0);
				}
			}
			// When the object is present, every attribute is rewritten and keys absent from it
			// reset to 0: saved {"0": 2} leaves attribute 0 at 2 and all others at 0. When the
			// object is absent, the current values stay.
			if (jsonObject["attributeStarModifiers"] != null)
			{
				foreach (AthleteAttributeType attributeType in MiscExtensions.AllEnumValues<AthleteAttributeType>())
				{
					string attrType = ((int)attributeType).ToStringInvariant();
					if (jsonObject["attributeStarModifiers"][attrType] == null)
					{
						attributeStarModifiers[attributeType] = 0;
					}
					else
					{
						attributeStarModifiers[attributeType] = jsonObject["attributeStarModifiers"][attrType].Value<int>();
					}
				}
			}
			// A newly created map stays empty if the JSON has no progress object;
			// ResetAchievementsAndPerks is the method that writes every event key.
			if (achievementsProgress == null)
			{
				achievementsProgress = new Dictionary<EventsPerks, float>();
			}
			// Same rule as the star adjustments: each EventsPerks value is written, and events
			// missing from the object get 0f.
			if (jsonObject["achievementsProgress"] != null)
			{
				foreach (EventsPerks eventType in MiscExtensions.AllEnumValues<EventsPerks>())
				{
					string key = ((int)eventType).ToStringInvariant();
					if (jsonObject["achievementsProgress"][key] == null)
					{
						achievementsProgress[eventType] = 0f;
					}
					else
					{
						achievementsProgress[eventType] = jsonObject["achievementsProgress"][key].Value<float>();
					}
				}
			}
			if (jsonObject["tierModifier"] != null)
			{
				tierModifier = jsonObject["tierModifier"].Value<int>();
			}
			// Local function that captures db. A slot name absent from the JSON yields
			// Database.InvalidID instead of a lookup.
			AthleteCustomizationElement.ID FindCustomizationElementID(JObject customJson, string itemName)
			{
				return (customJson[itemName] == null) ? (AthleteCustomizationElement.ID)Database.InvalidID : db.FindID(customJson[itemName].Value<string>());
			}
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void IncreaseAthleteTier()
		{
			// Only moves the counter. Unlike ChangeTier, it adds no evolution-step increases to
			// attributeStarModifiers.
			tierModifier++;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ChangeTier(Tier.ID newTier)
		{
			// Looks for a tier whose Value is one below newTier's and takes that Value minus one,
			// which is newTier.Value - 2. A newTier of 4 gives 2 if a tier with Value 3 exists;
			// with no such tier the result stays 0.
			int newTierModifier = 0;
			foreach (Tier.ID tierId in Database.Instance.GetAll<Tier.ID>())
			{
				if (tierId.Value == newTier.Value - 1)
				{
					newTierModifier = tierId.Value - 1;
				}
			}
			// A difference of 0 or less applies nothing and leaves the counter as it is. Bonuses
			// already granted are never taken back here.
			int athleteTierIncrease = newTierModifier - tierModifier;
			tierModifier = System.Math.Max(tierModifier, newTierModifier);
			// Applies the evolution steps of every tier in the database, not only the new tier,
			// athleteTierIncrease times each. An increase of 2 and a tier step adding 1 to an
			// attribute add 2 to that attribute from that tier.
			foreach (Tier.ID tierId in Database.Instance.GetAll<Tier.ID>())
			{
				Tier tier = Database.Instance.Get<Tier>(tierId);
				List<Database.ID> cardEvolutionIds = tier.m_CardEvolutionStepIDs.ToList();
				int i = 0;
				while (i < athleteTierIncrease)
				{
					foreach (Database.ID evolutionId in cardEvolutionIds)
					{
						// Each step ID must resolve to a PassiveStepAthleteAttributeUpgrade. Its
						// m_Increase goes through AddToAttributeStarModifier, so the attribute key
						// must already exist.
						PassiveStepAthleteAttributeUpgrade evolution = Database.Instance.Get<PassiveStepAthleteAttributeUpgrade>(evolutionId);
						AddToAttributeStarModifier(evolution.m_AthleteAttribute, evolution.m_Increase);
					}
					i++;
				}
			}
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void SetAchievementProgress(EventsPerks eventType, float value)
		{
			achievementsProgress[eventType] = value;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ResetAchievementsAndPerks()
		{
			chosenPerk = PerkTypes.None;

			// Writes 0f for every event, which also adds any missing keys, so afterwards the map
			// covers all EventsPerks values.
			foreach (EventsPerks eventType in MiscExtensions.AllEnumValues<EventsPerks>())
			{
				achievementsProgress[eventType] = 0f;
			}
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void SetDefaultComstomizeOptions(Database database, Club.ID clubId)
		{
			// Pitchers take items from the Pitching tab and every other role from the Batting tab.
			BatterPitcher role = database.Get<Athlete>(athleteId).BatterPitcher;
			PerkTab tab = (role == BatterPitcher.Pitcher) ? PerkTab.Pitching : PerkTab.Batting;
			// Defaults are applied in order, so when two defaults for the same slot match the tab,
			// the later one wins. Slots with no matching default keep their current ID.
			foreach (Club.CardConfigurationDefinitions.Customization customizationData in database.Find<Club.CardConfigurationDefinitions>(cd => cd.m_Club == clubId).m_DefaultCustomizations.GetCustomizations())
			{
				if (customizationData.m_AthleteCustomizationElement != Database.InvalidID)
				{
					AthleteCustomizationElement customization = database.Get<AthleteCustomizationElement>(customizationData.m_AthleteCustomizationElement);
					// Each case loads the concrete item to check its tab and only then assigns.
					// Customization types with no case are ignored.
					switch (customization.m_customizationType)
					{
					case AthleteCustomizationTypes.Helmet:
						if (database.Get<Helmet>(customization.m_Customization).m_Tab == tab)
						{
							customisationData.helmet = customizationData.m_AthleteCustomizationElement;
						}
						break;

					case AthleteCustomizationTypes.EyeBlack:
						if (database.Get<EyeBlack>(customization.m_Customization).m_Tab == tab)
						{
							customisationData.eyeBlack = customizationData.m_AthleteCustomizationElement;
						}
						break;

					case AthleteCustomizationTypes.Sleeves:
						if (database.Get<Sleeves>(customization.m_Customization).m_Tab == tab)
						{
							customisationData.sleeves = customizationData.m_AthleteCustomizationElement;
						}
						break;

					case AthleteCustomizationTypes.BaseballGlove:
						if (database.Get<BaseballGlove>(customization.m_Customization).m_Tab == tab)
						{
							customisationData.glove = customizationData.m_AthleteCustomizationElement;
						}
						break;

					case AthleteCustomizationTypes.Mitts:
						if (database.Get<LeatherMitt>(customization.m_Customization).m_Tab == tab)
						{
							customisationData.mitt = customizationData.m_AthleteCustomizationElement;
						}
						break;

					case AthleteCustomizationTypes.Bat:
						if (database.Get<Bat>(customization.m_Customization).m_Tab == tab)
						{
							customisationData.bat = customizationData.m_AthleteCustomizationElement;
						}
						break;

					case AthleteCustomizationTypes.Pants:
						if (database.Get<Pants>(customization.m_Customization).m_Tab == tab)
						{
							customisationData.pants = customizationData.m_AthleteCustomizationElement;
						}
						break;

					case AthleteCustomizationTypes.Footwear:
						if (database.Get<Footwear>(customization.m_Customization).m_Tab == tab)
						{
							customisationData.shoes = customizationData.m_AthleteCustomizationElement;
						}
						break;
					}
				}
			}
		}
	}
}
