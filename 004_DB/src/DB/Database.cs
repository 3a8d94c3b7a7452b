/*
 * Holds the game's data tables in memory as public fields of Database. Most fields are List
 * collections, one per record type, and each list comes right after a nested comparer that orders
 * that type's records by their m_id field alone. The other fields are single objects of types
 * whose names begin with Global. Every list starts empty and every single object is built along
 * with the Database, so none of these fields is null until some code assigns it. No method here
 * fills, sorts or searches the lists: a caller that wants id order passes the matching comparer to
 * List.Sort and can then reuse it with List.BinarySearch.
 */
using System;
using System.Collections.Generic;

namespace DB
{
	public partial class Database
	{
		/// <summary>
		/// Orders records of one type by m_id and nothing else. It has no fields, so a single
		/// instance can serve every sort of m_athleteDefensiveCapability; each Compare_ class that
		/// follows is built the same way for its own record type and list.
		/// </summary>
		public class Compare_AthleteDefensiveCapabilit : IComparer<AthleteDefensiveCapabilit>
		{
			/// <summary>
			/// Returns exactly what m_id's CompareTo returns: negative when x belongs before y,
			/// zero when the ids are equal, positive when x belongs after. No second key breaks
			/// ties, and List.Sort is not stable, so records sharing an id may end up in either
			/// order.
			/// </summary>
			public int Compare(AthleteDefensiveCapabilit  x, AthleteDefensiveCapabilit  y)
			{
				// Neither argument is checked, so callers must not pass null records, because m_id
				// is read from both at once.
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Starts empty and keeps insertion order until a caller sorts it. List accepts repeated
		/// ids, so nothing here enforces one record per m_id.
		/// </summary>
		public List< AthleteDefensiveCapabilit> m_athleteDefensiveCapability = new List< AthleteDefensiveCapabilit>();
		public class Compare_AthleteOffensiveCapabilit : IComparer<AthleteOffensiveCapabilit>
		{
			/// <summary>
			/// Swapping x and y flips the sign of the result, and passing the same record twice
			/// gives zero, which is the consistency List.Sort expects from any comparer.
			/// </summary>
			public int Compare(AthleteOffensiveCapabilit  x, AthleteOffensiveCapabilit  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Public and not readonly: after a new list is assigned, later readers see the new one,
		/// while code that kept a reference to the old list goes on using the old contents.
		/// </summary>
		public List< AthleteOffensiveCapabilit> m_athleteOffensiveCapability = new List< AthleteOffensiveCapabilit>();
		public class Compare_AthleteStatsQt : IComparer<AthleteStatsQt>
		{
			public int Compare(AthleteStatsQt  x, AthleteStatsQt  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Worked example with integer ids: records added as 9, 3, 5 become 3, 5, 9 after
		/// m_athleteStatsQte.Sort(new Compare_AthleteStatsQt()).
		/// </summary>
		public List< AthleteStatsQt> m_athleteStatsQte = new List< AthleteStatsQt>();
		public class Compare_BatterAiBuntScenerio : IComparer<BatterAiBuntScenerio>
		{
			public int Compare(BatterAiBuntScenerio  x, BatterAiBuntScenerio  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// List.BinarySearch with Compare_BatterAiBuntScenerio finds a record by id only after this
		/// list has been sorted with that same comparer; on an unsorted list its answer is
		/// undefined. The comparer takes records, not bare ids, so a search needs a probe record
		/// that carries the wanted m_id.
		/// </summary>
		public List< BatterAiBuntScenerio> m_batterAiBuntScenerios = new List< BatterAiBuntScenerio>();
		public class Compare_BatterAiHitProbabilit : IComparer<BatterAiHitProbabilit>
		{
			public int Compare(BatterAiHitProbabilit  x, BatterAiHitProbabilit  y)
			{
				// Records that differ in every field except m_id compare as equal here, so no
				// lookup through this comparer can tell them apart.
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// When BinarySearch misses, it returns the bitwise complement of the insertion point:
		/// searching ids 3, 5, 9 for 7 returns ~2, which is -3, and ~(-3) gives back index 2.
		/// </summary>
		public List< BatterAiHitProbabilit> m_batterAiHitProbability = new List< BatterAiHitProbabilit>();
		public class Compare_BatterAiSwingRelativeToStar : IComparer<BatterAiSwingRelativeToStar>
		{
			public int Compare(BatterAiSwingRelativeToStar  x, BatterAiSwingRelativeToStar  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Inserting a new record at the index recovered from a failed BinarySearch keeps the list
		/// in id order; plain Add appends at the end and can break the order a later search needs.
		/// </summary>
		public List< BatterAiSwingRelativeToStar> m_batterAiSwingRelativeToStars = new List< BatterAiSwingRelativeToStar>();
		public class Compare_BatterAiWeight : IComparer<BatterAiWeight>
		{
			public int Compare(BatterAiWeight  x, BatterAiWeight  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Sort works in place on this shared list, so every holder of the reference sees the new
		/// order at once.
		/// </summary>
		public List< BatterAiWeight> m_batterAiWeights = new List< BatterAiWeight>();
		public class Compare_BatterHitOutcomeType : IComparer<BatterHitOutcomeType>
		{
			public int Compare(BatterHitOutcomeType  x, BatterHitOutcomeType  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// On an empty list Sort does nothing and BinarySearch returns -1, the complement of
		/// insertion point 0.
		/// </summary>
		public List< BatterHitOutcomeType> m_batterHitOutcomeTypes = new List< BatterHitOutcomeType>();
		public class Compare_FatigueCalculation : IComparer<FatigueCalculation>
		{
			public int Compare(FatigueCalculation  x, FatigueCalculation  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// When several records share the searched id, BinarySearch may return the index of any one
		/// of them, not necessarily the first.
		/// </summary>
		public List< FatigueCalculation> m_fatigueCalculations = new List< FatigueCalculation>();
		public class Compare_FatigueInf : IComparer<FatigueInf>
		{
			public int Compare(FatigueInf  x, FatigueInf  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// After an id sort the first element holds the lowest id and the last the highest. When
		/// Count is zero neither exists, so index 0 must not be read without checking Count first.
		/// </summary>
		public List< FatigueInf> m_fatigueInfo = new List< FatigueInf>();
		/// <summary>
		/// First of the single-record fields. Each Global object is created here with its
		/// parameterless constructor, so reading one before any data is loaded gives whatever that
		/// constructor set up rather than null.
		/// </summary>
		public GlobalAbandonedMatchConfi m_globalAbandonedMatchConfig = new GlobalAbandonedMatchConfi();
		public GlobalAIAthleteConfi m_globalAIAthleteConfig = new GlobalAIAthleteConfi();
		public GlobalAthleteClientEmulationConfi m_globalAthleteClientEmulationConfig = new GlobalAthleteClientEmulationConfi();
		public GlobalCareerConfi m_globalCareerConfig = new GlobalCareerConfi();
		public GlobalDBValidationConfi m_globalDBValidationConfig = new GlobalDBValidationConfi();
		public GlobalEmoteConfi m_globalEmoteConfig = new GlobalEmoteConfi();
		public GlobalEventConfi m_globalEventConfig = new GlobalEventConfi();
		/// <summary>
		/// Typed GlobalEventTiming instead of a Confi type like its neighbours, but still one
		/// object created up front, not a list.
		/// </summary>
		public GlobalEventTiming m_globalEventTimings = new GlobalEventTiming();
		public GlobalOnlineConfi m_globalOnlineConfig = new GlobalOnlineConfi();
		/// <summary>
		/// Replacing this object, or any other Global field, discards the old instance for later
		/// readers; assigning null would make later member reads throw a NullReferenceException.
		/// </summary>
		public GlobalUIConfi m_globalUIConfig = new GlobalUIConfi();
		/// <summary>
		/// Sorting by any key other than m_id needs a different comparer or a Comparison delegate;
		/// this class only ever gives ascending id order.
		/// </summary>
		public class Compare_HitAngleType : IComparer<HitAngleType>
		{
			public int Compare(HitAngleType  x, HitAngleType  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// If this comparer is handed to a SortedSet&lt;HitAngleType&gt;, two records with the same
		/// m_id count as one element, so Add returns false for the second and does not store it.
		/// </summary>
		public List< HitAngleType> m_hitAngleTypes = new List< HitAngleType>();
		public class Compare_HitWindowQuadrant : IComparer<HitWindowQuadrant>
		{
			public int Compare(HitWindowQuadrant  x, HitWindowQuadrant  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Descending order needs the arguments swapped, for example m_hitWindowQuadrants.Sort((a,
		/// b) =&gt; cmp.Compare(b, a)) with cmp an instance of Compare_HitWindowQuadrant.
		/// </summary>
		public List< HitWindowQuadrant> m_hitWindowQuadrants = new List< HitWindowQuadrant>();
		public class Compare_HomeRunDerbyBonusEvent : IComparer<HomeRunDerbyBonusEvent>
		{
			public int Compare(HomeRunDerbyBonusEvent  x, HomeRunDerbyBonusEvent  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Enumerable.OrderBy(r =&gt; r, new Compare_HomeRunDerbyBonusEvent()) gives the same id
		/// order but is stable, so records sharing an id keep their insertion order, and it returns
		/// a new sequence instead of changing this list.
		/// </summary>
		public List< HomeRunDerbyBonusEvent> m_homeRunDerbyBonusEvents = new List< HomeRunDerbyBonusEvent>();
		public class Compare_HomeRunDerbySuperTarget : IComparer<HomeRunDerbySuperTarget>
		{
			public int Compare(HomeRunDerbySuperTarget  x, HomeRunDerbySuperTarget  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Clear keeps the same list object, so every holder of the reference sees it empty;
		/// assigning a fresh list instead leaves those holders with the old records.
		/// </summary>
		public List< HomeRunDerbySuperTarget> m_homeRunDerbySuperTargets = new List< HomeRunDerbySuperTarget>();
		public class Compare_HomeRunDerbyTargetSpawn : IComparer<HomeRunDerbyTargetSpawn>
		{
			public int Compare(HomeRunDerbyTargetSpawn  x, HomeRunDerbyTargetSpawn  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Sorting this list has no effect on any other list here; each field is a separate List
		/// object with its own order.
		/// </summary>
		public List< HomeRunDerbyTargetSpawn> m_homeRunDerbyTargetSpawns = new List< HomeRunDerbyTargetSpawn>();
		public class Compare_HomeRunScoringDistance : IComparer<HomeRunScoringDistance>
		{
			public int Compare(HomeRunScoringDistance  x, HomeRunScoringDistance  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< HomeRunScoringDistance> m_homeRunScoringDistances = new List< HomeRunScoringDistance>();
		public class Compare_PantType : IComparer<PantType>
		{
			public int Compare(PantType  x, PantType  y)
			{
				// Being a public nested class, it is named from outside as
				// Database.Compare_PantType.
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< PantType> m_pantTypes = new List< PantType>();
		public class Compare_PlayerProgressio : IComparer<PlayerProgressio>
		{
			public int Compare(PlayerProgressio  x, PlayerProgressio  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< PlayerProgressio> m_playerProgression = new List< PlayerProgressio>();
		public class Compare_RisingStarsPosition : IComparer<RisingStarsPosition>
		{
			public int Compare(RisingStarsPosition  x, RisingStarsPosition  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Calling Sort with a null comparer falls back to the default comparer for
		/// RisingStarsPosition, which uses the record type's own IComparable ordering if it has one
		/// and ignores this class; pass Compare_RisingStarsPosition to get id order.
		/// </summary>
		public List< RisingStarsPosition> m_risingStarsPositions = new List< RisingStarsPosition>();
		public class Compare_RoyalBotsConfi : IComparer<RoyalBotsConfi>
		{
			public int Compare(RoyalBotsConfi  x, RoyalBotsConfi  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Each comparer is typed to one record type, so the compiler rejects
		/// Compare_RoyalBotsConfi passed to Sort on a list of another type.
		/// </summary>
		public List< RoyalBotsConfi> m_royalBotsConfig = new List< RoyalBotsConfi>();
		public class Compare_RoyalMatchmakin : IComparer<RoyalMatchmakin>
		{
			public int Compare(RoyalMatchmakin  x, RoyalMatchmakin  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< RoyalMatchmakin> m_royalMatchmaking = new List< RoyalMatchmakin>();
		public class Compare_RoyalSuperTarget : IComparer<RoyalSuperTarget>
		{
			public int Compare(RoyalSuperTarget  x, RoyalSuperTarget  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< RoyalSuperTarget> m_royalSuperTargets = new List< RoyalSuperTarget>();
		/// <summary>
		/// The comparers hold no state, so one cached instance per type gives the same results as
		/// creating a new one for every sort and avoids the repeated allocation.
		/// </summary>
		public class Compare_SkinType : IComparer<SkinType>
		{
			public int Compare(SkinType  x, SkinType  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< SkinType> m_skinTypes = new List< SkinType>();
		public class Compare_StaminaInningScaling : IComparer<StaminaInningScaling>
		{
			public int Compare(StaminaInningScaling  x, StaminaInningScaling  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< StaminaInningScaling> m_staminaInningScalings = new List< StaminaInningScaling>();
		public class Compare_StaminaZone : IComparer<StaminaZone>
		{
			public int Compare(StaminaZone  x, StaminaZone  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< StaminaZone> m_staminaZones = new List< StaminaZone>();
		public class Compare_AchievementIndexe : IComparer<AchievementIndexe>
		{
			public int Compare(AchievementIndexe  x, AchievementIndexe  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// m_achievementIndexes and the lists after it follow the same pattern: no order is applied
		/// when they are created, so code that relies on id order has to sort them itself.
		/// </summary>
		public List< AchievementIndexe> m_achievementIndexes = new List< AchievementIndexe>();
		public class Compare_AILevelUpChance : IComparer<AILevelUpChance>
		{
			public int Compare(AILevelUpChance  x, AILevelUpChance  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< AILevelUpChance> m_aILevelUpChances = new List< AILevelUpChance>();
		public class Compare_BatterAIHitModByPitc : IComparer<BatterAIHitModByPitc>
		{
			public int Compare(BatterAIHitModByPitc  x, BatterAIHitModByPitc  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< BatterAIHitModByPitc> m_batterAIHitModByPitch = new List< BatterAIHitModByPitc>();
		public class Compare_BatterAiModsRelativeDifficult : IComparer<BatterAiModsRelativeDifficult>
		{
			public int Compare(BatterAiModsRelativeDifficult  x, BatterAiModsRelativeDifficult  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// List.Sort(index, count, comparer) with Compare_BatterAiModsRelativeDifficult orders only
		/// that slice of the list and leaves items outside the range where they were.
		/// </summary>
		public List< BatterAiModsRelativeDifficult> m_batterAiModsRelativeDifficulty = new List< BatterAiModsRelativeDifficult>();
		public class Compare_BatterAiStealScenerio : IComparer<BatterAiStealScenerio>
		{
			public int Compare(BatterAiStealScenerio  x, BatterAiStealScenerio  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< BatterAiStealScenerio> m_batterAiStealScenerios = new List< BatterAiStealScenerio>();
		public class Compare_BatterAiSwingRelativeToPitchResul : IComparer<BatterAiSwingRelativeToPitchResul>
		{
			public int Compare(BatterAiSwingRelativeToPitchResul  x, BatterAiSwingRelativeToPitchResul  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< BatterAiSwingRelativeToPitchResul> m_batterAiSwingRelativeToPitchResult = new List< BatterAiSwingRelativeToPitchResul>();
		public class Compare_BatterBuntAngle : IComparer<BatterBuntAngle>
		{
			public int Compare(BatterBuntAngle  x, BatterBuntAngle  y)
			{
				// Worked comparison with integer ids: x.m_id 2 and y.m_id 8 give a negative
				// result, so Sort places x ahead of y.
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< BatterBuntAngle> m_batterBuntAngles = new List< BatterBuntAngle>();
		public class Compare_Bodie : IComparer<Bodie>
		{
			public int Compare(Bodie  x, Bodie  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< Bodie> m_bodies = new List< Bodie>();
		public class Compare_BodiesNormalMap : IComparer<BodiesNormalMap>
		{
			public int Compare(BodiesNormalMap  x, BodiesNormalMap  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Count stays zero for a newly created Database until something adds to
		/// m_bodiesNormalMaps.
		/// </summary>
		public List< BodiesNormalMap> m_bodiesNormalMaps = new List< BodiesNormalMap>();
		public class Compare_BuntSectionsResult : IComparer<BuntSectionsResult>
		{
			public int Compare(BuntSectionsResult  x, BuntSectionsResult  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< BuntSectionsResult> m_buntSectionsResults = new List< BuntSectionsResult>();
		public class Compare_CameraShake : IComparer<CameraShake>
		{
			public int Compare(CameraShake  x, CameraShake  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// A sort costs on the order of n log n comparisons, each reading m_id from two records, so
		/// a list of 1000 records needs roughly ten thousand calls.
		/// </summary>
		public List< CameraShake> m_cameraShakes = new List< CameraShake>();
		public class Compare_Color : IComparer<Color>
		{
			public int Compare(Color  x, Color  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< Color> m_colors = new List< Color>();
		public class Compare_ConnectionLossMatchReward : IComparer<ConnectionLossMatchReward>
		{
			public int Compare(ConnectionLossMatchReward  x, ConnectionLossMatchReward  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< ConnectionLossMatchReward> m_connectionLossMatchRewards = new List< ConnectionLossMatchReward>();
		public class Compare_Credit : IComparer<Credit>
		{
			public int Compare(Credit  x, Credit  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< Credit> m_credits = new List< Credit>();
		/// <summary>
		/// Another run of single Global objects, each created with the Database like those above
		/// and holding one record rather than a table.
		/// </summary>
		public GlobalAIPitchAndBatConfi m_globalAIPitchAndBatConfig = new GlobalAIPitchAndBatConfi();
		public GlobalAthleteVisualsConfi m_globalAthleteVisualsConfig = new GlobalAthleteVisualsConfi();
		public GlobalPitchingConfi m_globalPitchingConfig = new GlobalPitchingConfi();
		public GlobalProfileConfi m_globalProfileConfig = new GlobalProfileConfi();
		public GlobalSceneVisualsConfi m_globalSceneVisualsConfig = new GlobalSceneVisualsConfi();
		public class Compare_HomeRunDerbyExpertiseLevel : IComparer<HomeRunDerbyExpertiseLevel>
		{
			public int Compare(HomeRunDerbyExpertiseLevel  x, HomeRunDerbyExpertiseLevel  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< HomeRunDerbyExpertiseLevel> m_homeRunDerbyExpertiseLevels = new List< HomeRunDerbyExpertiseLevel>();
		public class Compare_HomeRunDerbyStreak : IComparer<HomeRunDerbyStreak>
		{
			public int Compare(HomeRunDerbyStreak  x, HomeRunDerbyStreak  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< HomeRunDerbyStreak> m_homeRunDerbyStreaks = new List< HomeRunDerbyStreak>();
		public class Compare_HomeRunDerbyTargetZoneValue : IComparer<HomeRunDerbyTargetZoneValue>
		{
			public int Compare(HomeRunDerbyTargetZoneValue  x, HomeRunDerbyTargetZoneValue  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Finding the smallest id needs no full sort: one pass that compares each record against
		/// the current best keeps the minimum, using n - 1 comparisons for n records.
		/// </summary>
		public List< HomeRunDerbyTargetZoneValue> m_homeRunDerbyTargetZoneValues = new List< HomeRunDerbyTargetZoneValue>();
		public class Compare_LinkType : IComparer<LinkType>
		{
			public int Compare(LinkType  x, LinkType  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< LinkType> m_linkTypes = new List< LinkType>();
		public class Compare_MinorReward : IComparer<MinorReward>
		{
			public int Compare(MinorReward  x, MinorReward  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< MinorReward> m_minorRewards = new List< MinorReward>();
		public class Compare_MvpActionScore : IComparer<MvpActionScore>
		{
			public int Compare(MvpActionScore  x, MvpActionScore  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< MvpActionScore> m_mvpActionScores = new List< MvpActionScore>();
		public class Compare_PerksModifier : IComparer<PerksModifier>
		{
			public int Compare(PerksModifier  x, PerksModifier  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Contains ignores this comparer and uses the record type's own equality, so it can
		/// disagree with an id-based BinarySearch about whether a record is present.
		/// </summary>
		public List< PerksModifier> m_perksModifiers = new List< PerksModifier>();
		public class Compare_PitchCategoryDuration : IComparer<PitchCategoryDuration>
		{
			public int Compare(PitchCategoryDuration  x, PitchCategoryDuration  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< PitchCategoryDuration> m_pitchCategoryDurations = new List< PitchCategoryDuration>();
		public class Compare_PitchRange : IComparer<PitchRange>
		{
			public int Compare(PitchRange  x, PitchRange  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Sorting a list that is already in order still runs the comparisons; one pass of n - 1
		/// Compare calls can confirm the order first and skip that work.
		/// </summary>
		public List< PitchRange> m_pitchRanges = new List< PitchRange>();
		public class Compare_PitchSound : IComparer<PitchSound>
		{
			public int Compare(PitchSound  x, PitchSound  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< PitchSound> m_pitchSounds = new List< PitchSound>();
		public class Compare_QuickPitchOption : IComparer<QuickPitchOption>
		{
			public int Compare(QuickPitchOption  x, QuickPitchOption  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// IndexOf and Remove also rely on the record type's equality, not on
		/// Compare_QuickPitchOption, so removing a record by id means finding it first, for example
		/// with FindIndex and a predicate on m_id.
		/// </summary>
		public List< QuickPitchOption> m_quickPitchOptions = new List< QuickPitchOption>();
		public class Compare_StadiumBackground : IComparer<StadiumBackground>
		{
			public int Compare(StadiumBackground  x, StadiumBackground  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< StadiumBackground> m_stadiumBackgrounds = new List< StadiumBackground>();
		public class Compare_ThrowStyleAnimationConfig : IComparer<ThrowStyleAnimationConfig>
		{
			public int Compare(ThrowStyleAnimationConfig  x, ThrowStyleAnimationConfig  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< ThrowStyleAnimationConfig> m_throwStyleAnimationConfigs = new List< ThrowStyleAnimationConfig>();
		public class Compare_Tier : IComparer<Tier>
		{
			public int Compare(Tier  x, Tier  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< Tier> m_tiers = new List< Tier>();
		public class Compare_ui_Audio : IComparer<ui_Audio>
		{
			public int Compare(ui_Audio  x, ui_Audio  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Sorting twice in a row with the same comparer leaves the ids in the same order; only
		/// records that share an id may change places between the two runs.
		/// </summary>
		public List< ui_Audio> m_ui_Audios = new List< ui_Audio>();
		public class Compare_ui_Path : IComparer<ui_Path>
		{
			public int Compare(ui_Path  x, ui_Path  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< ui_Path> m_ui_Paths = new List< ui_Path>();
		public class Compare_UmpiresVisua : IComparer<UmpiresVisua>
		{
			public int Compare(UmpiresVisua  x, UmpiresVisua  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< UmpiresVisua> m_umpiresVisual = new List< UmpiresVisua>();
		public class Compare_AlertNotification : IComparer<AlertNotification>
		{
			public int Compare(AlertNotification  x, AlertNotification  y)
			{
				// Each comparer returns the raw CompareTo value, so callers should test only its
				// sign and not compare it with 1 or -1.
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< AlertNotification> m_alertNotifications = new List< AlertNotification>();
		public class Compare_AthleteCustomizationLockedElement : IComparer<AthleteCustomizationLockedElement>
		{
			public int Compare(AthleteCustomizationLockedElement  x, AthleteCustomizationLockedElement  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Find and FindAll take predicates and never use this comparer, so they work whether or
		/// not the list is sorted, at the cost of scanning every record.
		/// </summary>
		public List< AthleteCustomizationLockedElement> m_athleteCustomizationLockedElements = new List< AthleteCustomizationLockedElement>();
		public class Compare_BatterSwingTimingWindow : IComparer<BatterSwingTimingWindow>
		{
			public int Compare(BatterSwingTimingWindow  x, BatterSwingTimingWindow  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< BatterSwingTimingWindow> m_batterSwingTimingWindows = new List< BatterSwingTimingWindow>();
		public class Compare_EventMilestone : IComparer<EventMilestone>
		{
			public int Compare(EventMilestone  x, EventMilestone  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< EventMilestone> m_eventMilestones = new List< EventMilestone>();
		public class Compare_HomeRunDerbyTip : IComparer<HomeRunDerbyTip>
		{
			public int Compare(HomeRunDerbyTip  x, HomeRunDerbyTip  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< HomeRunDerbyTip> m_homeRunDerbyTips = new List< HomeRunDerbyTip>();
		public class Compare_LeaderboardsIndexe : IComparer<LeaderboardsIndexe>
		{
			public int Compare(LeaderboardsIndexe  x, LeaderboardsIndexe  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// A sorted list stays sorted only until Add, Reverse, an Insert at an arbitrary index or
		/// an assignment by index changes it; after any of these, BinarySearch can give wrong
		/// answers.
		/// </summary>
		public List< LeaderboardsIndexe> m_leaderboardsIndexes = new List< LeaderboardsIndexe>();
		public class Compare_LoadingTip : IComparer<LoadingTip>
		{
			public int Compare(LoadingTip  x, LoadingTip  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< LoadingTip> m_loadingTips = new List< LoadingTip>();
		public class Compare_MatchmakingMessage : IComparer<MatchmakingMessage>
		{
			public int Compare(MatchmakingMessage  x, MatchmakingMessage  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< MatchmakingMessage> m_matchmakingMessages = new List< MatchmakingMessage>();
		public class Compare_PersonalPerksModifier : IComparer<PersonalPerksModifier>
		{
			public int Compare(PersonalPerksModifier  x, PersonalPerksModifier  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< PersonalPerksModifier> m_personalPerksModifiers = new List< PersonalPerksModifier>();
		public class Compare_PitchDurationRange : IComparer<PitchDurationRange>
		{
			public int Compare(PitchDurationRange  x, PitchDurationRange  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Array.Sort on the result of ToArray accepts the same comparer and orders the copy,
		/// leaving m_pitchDurationRanges in its current order.
		/// </summary>
		public List< PitchDurationRange> m_pitchDurationRanges = new List< PitchDurationRange>();
		public class Compare_Pitche : IComparer<Pitche>
		{
			public int Compare(Pitche  x, Pitche  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// RemoveAll with a predicate on m_id deletes every record with that id, duplicates
		/// included, and keeps the others in their existing relative order.
		/// </summary>
		public List< Pitche> m_pitches = new List< Pitche>();
		public class Compare_PitchTypeCategorie : IComparer<PitchTypeCategorie>
		{
			public int Compare(PitchTypeCategorie  x, PitchTypeCategorie  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< PitchTypeCategorie> m_pitchTypeCategories = new List< PitchTypeCategorie>();
		public class Compare_PitchVariatio : IComparer<PitchVariatio>
		{
			public int Compare(PitchVariatio  x, PitchVariatio  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< PitchVariatio> m_pitchVariation = new List< PitchVariatio>();
		public class Compare_Stadium : IComparer<Stadium>
		{
			public int Compare(Stadium  x, Stadium  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// ForEach visits records in current list order, which is insertion order unless the list
		/// was sorted with Compare_Stadium first.
		/// </summary>
		public List< Stadium> m_stadiums = new List< Stadium>();
		public class Compare_ui_File : IComparer<ui_File>
		{
			public int Compare(ui_File  x, ui_File  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< ui_File> m_ui_Files = new List< ui_File>();
		public class Compare_UmpiresAudi : IComparer<UmpiresAudi>
		{
			public int Compare(UmpiresAudi  x, UmpiresAudi  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< UmpiresAudi> m_umpiresAudio = new List< UmpiresAudi>();
		public class Compare_BatHitSectionsResult : IComparer<BatHitSectionsResult>
		{
			public int Compare(BatHitSectionsResult  x, BatHitSectionsResult  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< BatHitSectionsResult> m_batHitSectionsResults = new List< BatHitSectionsResult>();
		public class Compare_BatterHitOutcome : IComparer<BatterHitOutcome>
		{
			public int Compare(BatterHitOutcome  x, BatterHitOutcome  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Adding records while a foreach over this list is running makes the enumerator throw
		/// InvalidOperationException on its next step, so additions are collected separately and
		/// appended after the loop.
		/// </summary>
		public List< BatterHitOutcome> m_batterHitOutcomes = new List< BatterHitOutcome>();
		public class Compare_FieldingStrategie : IComparer<FieldingStrategie>
		{
			public int Compare(FieldingStrategie  x, FieldingStrategie  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< FieldingStrategie> m_fieldingStrategies = new List< FieldingStrategie>();
		public class Compare_Matchmakin : IComparer<Matchmakin>
		{
			public int Compare(Matchmakin  x, Matchmakin  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< Matchmakin> m_matchmaking = new List< Matchmakin>();
		public class Compare_MatchReward : IComparer<MatchReward>
		{
			public int Compare(MatchReward  x, MatchReward  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< MatchReward> m_matchRewards = new List< MatchReward>();
		public class Compare_PerkModifierType : IComparer<PerkModifierType>
		{
			public int Compare(PerkModifierType  x, PerkModifierType  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< PerkModifierType> m_perkModifierTypes = new List< PerkModifierType>();
		public class Compare_PitchCatchu : IComparer<PitchCatchu>
		{
			public int Compare(PitchCatchu  x, PitchCatchu  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< PitchCatchu> m_pitchCatchup = new List< PitchCatchu>();
		public class Compare_PitchCategorie : IComparer<PitchCategorie>
		{
			public int Compare(PitchCategorie  x, PitchCategorie  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< PitchCategorie> m_pitchCategories = new List< PitchCategorie>();
		public class Compare_Rank : IComparer<Rank>
		{
			public int Compare(Rank  x, Rank  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< Rank> m_ranks = new List< Rank>();
		public class Compare_TeamStageStadium : IComparer<TeamStageStadium>
		{
			public int Compare(TeamStageStadium  x, TeamStageStadium  y)
			{
				// The comparer only reads the two records and never changes them or the list, so
				// calling it during a sort has no side effects on m_teamStageStadiums.
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< TeamStageStadium> m_teamStageStadiums = new List< TeamStageStadium>();
		public class Compare_Tip : IComparer<Tip>
		{
			public int Compare(Tip  x, Tip  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< Tip> m_tips = new List< Tip>();
		public class Compare_WhatsNe : IComparer<WhatsNe>
		{
			public int Compare(WhatsNe  x, WhatsNe  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< WhatsNe> m_whatsNew = new List< WhatsNe>();
		public class Compare_WhatsNewPage : IComparer<WhatsNewPage>
		{
			public int Compare(WhatsNewPage  x, WhatsNewPage  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< WhatsNewPage> m_whatsNewPages = new List< WhatsNewPage>();
		public class Compare_Emote : IComparer<Emote>
		{
			public int Compare(Emote  x, Emote  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< Emote> m_emotes = new List< Emote>();
		public class Compare_Goal : IComparer<Goal>
		{
			public int Compare(Goal  x, Goal  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< Goal> m_goals = new List< Goal>();
		public class Compare_Notification : IComparer<Notification>
		{
			public int Compare(Notification  x, Notification  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< Notification> m_notifications = new List< Notification>();
		public class Compare_WhatsNewEvolutio : IComparer<WhatsNewEvolutio>
		{
			public int Compare(WhatsNewEvolutio  x, WhatsNewEvolutio  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< WhatsNewEvolutio> m_whatsNewEvolution = new List< WhatsNewEvolutio>();
		public class Compare_AthleteCustomizationElement : IComparer<AthleteCustomizationElement>
		{
			public int Compare(AthleteCustomizationElement  x, AthleteCustomizationElement  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// AddRange appends a whole batch in the batch's order; sorting once afterwards costs less
		/// than inserting each record at its sorted position, where every insert shifts the records
		/// after it.
		/// </summary>
		public List< AthleteCustomizationElement> m_athleteCustomizationElements = new List< AthleteCustomizationElement>();
		public class Compare_PerksAllAthlete : IComparer<PerksAllAthlete>
		{
			public int Compare(PerksAllAthlete  x, PerksAllAthlete  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< PerksAllAthlete> m_perksAllAthletes = new List< PerksAllAthlete>();
		public class Compare_MatchConfig : IComparer<MatchConfig>
		{
			public int Compare(MatchConfig  x, MatchConfig  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Insert at an index greater than Count throws ArgumentOutOfRangeException; an index equal
		/// to Count is allowed and appends at the end.
		/// </summary>
		public List< MatchConfig> m_matchConfigs = new List< MatchConfig>();
		public class Compare_TeamStage : IComparer<TeamStage>
		{
			public int Compare(TeamStage  x, TeamStage  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< TeamStage> m_teamStages = new List< TeamStage>();
		public class Compare_AthleteArchetype : IComparer<AthleteArchetype>
		{
			public int Compare(AthleteArchetype  x, AthleteArchetype  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< AthleteArchetype> m_athleteArchetypes = new List< AthleteArchetype>();
		public class Compare_PitchGroup : IComparer<PitchGroup>
		{
			public int Compare(PitchGroup  x, PitchGroup  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< PitchGroup> m_pitchGroups = new List< PitchGroup>();
		public class Compare_MonthlyReward : IComparer<MonthlyReward>
		{
			public int Compare(MonthlyReward  x, MonthlyReward  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< MonthlyReward> m_monthlyRewards = new List< MonthlyReward>();
		public class Compare_Athlete : IComparer<Athlete>
		{
			public int Compare(Athlete  x, Athlete  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Any number of records is allowed here, including none, so code that reads m_athletes by
		/// position must check Count first, since an out-of-range index throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public List< Athlete> m_athletes = new List< Athlete>();
		public class Compare_AthletesRisingStar : IComparer<AthletesRisingStar>
		{
			public int Compare(AthletesRisingStar  x, AthletesRisingStar  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< AthletesRisingStar> m_athletesRisingStars = new List< AthletesRisingStar>();
		/// <summary>
		/// A single GlobalTeamConfi object placed between the lists; like the other Global fields
		/// it is not a list and has no comparer.
		/// </summary>
		public GlobalTeamConfi m_globalTeamConfig = new GlobalTeamConfi();
		public class Compare_TeamStageReward : IComparer<TeamStageReward>
		{
			public int Compare(TeamStageReward  x, TeamStageReward  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< TeamStageReward> m_teamStageRewards = new List< TeamStageReward>();
		public class Compare_Perk : IComparer<Perk>
		{
			public int Compare(Perk  x, Perk  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< Perk> m_perks = new List< Perk>();
		/// <summary>
		/// One object created with the Database, unlike the home run derby lists earlier in the
		/// class, which start empty.
		/// </summary>
		public GlobalHomeRunDerbyConfi m_globalHomeRunDerbyConfig = new GlobalHomeRunDerbyConfi();
		public class Compare_RoyalBashConfi : IComparer<RoyalBashConfi>
		{
			public int Compare(RoyalBashConfi  x, RoyalBashConfi  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< RoyalBashConfi> m_royalBashConfig = new List< RoyalBashConfi>();
		public class Compare_Club : IComparer<Club>
		{
			public int Compare(Club  x, Club  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Exists with a predicate on m_id tells whether an id is present without any sort;
		/// BinarySearch answers the same question in fewer steps, but only on a list sorted by this
		/// comparer.
		/// </summary>
		public List< Club> m_clubs = new List< Club>();
		public class Compare_Rival : IComparer<Rival>
		{
			public int Compare(Rival  x, Rival  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< Rival> m_rivals = new List< Rival>();
		public class Compare_EmoteGroup : IComparer<EmoteGroup>
		{
			public int Compare(EmoteGroup  x, EmoteGroup  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< EmoteGroup> m_emoteGroups = new List< EmoteGroup>();
		public class Compare_HelmetTexture : IComparer<HelmetTexture>
		{
			public int Compare(HelmetTexture  x, HelmetTexture  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// TrueForAll with a predicate checks, without sorting, that every record in
		/// m_helmetTextures meets a condition, and on an empty list it returns true.
		/// </summary>
		public List< HelmetTexture> m_helmetTextures = new List< HelmetTexture>();
		public class Compare_ClubIconTexture : IComparer<ClubIconTexture>
		{
			public int Compare(ClubIconTexture  x, ClubIconTexture  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< ClubIconTexture> m_clubIconTextures = new List< ClubIconTexture>();
		public class Compare_ClubsUniform : IComparer<ClubsUniform>
		{
			public int Compare(ClubsUniform  x, ClubsUniform  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< ClubsUniform> m_clubsUniforms = new List< ClubsUniform>();
		public class Compare_ClubsPerk : IComparer<ClubsPerk>
		{
			public int Compare(ClubsPerk  x, ClubsPerk  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< ClubsPerk> m_clubsPerks = new List< ClubsPerk>();
		public class Compare_AthletesVisua : IComparer<AthletesVisua>
		{
			public int Compare(AthletesVisua  x, AthletesVisua  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Capacity grows by itself as records are added; setting Capacity beforehand avoids
		/// repeated reallocation when the number of records is known.
		/// </summary>
		public List< AthletesVisua> m_athletesVisual = new List< AthletesVisua>();
		public class Compare_Reward : IComparer<Reward>
		{
			public int Compare(Reward  x, Reward  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		public List< Reward> m_rewards = new List< Reward>();
		public class Compare_HomeRunDerbyBatterSelection : IComparer<HomeRunDerbyBatterSelection>
		{
			public int Compare(HomeRunDerbyBatterSelection  x, HomeRunDerbyBatterSelection  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Calling Reverse after sorting with Compare_HomeRunDerbyBatterSelection gives descending
		/// id order in place, the same result as swapping the comparer's arguments.
		/// </summary>
		public List< HomeRunDerbyBatterSelection> m_homeRunDerbyBatterSelections = new List< HomeRunDerbyBatterSelection>();
		/// <summary>
		/// The last single Global object, created with the Database like the others; it is a plain
		/// field and has no comparer.
		/// </summary>
		public GlobalUmpireClientEmulationConfi m_globalUmpireClientEmulationConfig = new GlobalUmpireClientEmulationConfi();
		public class Compare_ClubsAthlete : IComparer<ClubsAthlete>
		{
			public int Compare(ClubsAthlete  x, ClubsAthlete  y)
			{
				return (x.m_id.CompareTo(y.m_id));
			}
			
		}
		/// <summary>
		/// Final list of the class, empty at construction like the rest; Compare_ClubsAthlete above
		/// supplies its id order when needed.
		/// </summary>
		public List< ClubsAthlete> m_clubsAthletes = new List< ClubsAthlete>();
	}
}
