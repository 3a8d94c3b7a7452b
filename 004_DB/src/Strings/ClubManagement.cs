/*
 * Holds a flat set of static, read-only LocId values for club-management screens, such as room
 * titles, button labels, sort and filter options, league unlock notices and numbered what's-new
 * entries. Each value is a get-only auto-property with no initializer, and the class has no static
 * constructor. No member reads another, so callers may read them in any order. Every getter and
 * the constructor carry NoInlining, so each read goes through a real method call that the JIT will
 * not fold into the caller.
 */
namespace Strings
{
	using Ixtarex.Engine;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// The class is not static, but its constructor sets no state, so an instance carries nothing
	/// of its own; values are read through the type name, as in ClubManagement.SortBy.
	/// </summary>
	public class ClubManagement
	{
		/// <summary>
		/// Like every property below, this one has only a getter, so code outside the class cannot
		/// assign it through the property.
		/// </summary>
		public static LocId BattingOrderSubtitle
		{
			// NoInlining only keeps this accessor a separate method at runtime; it does not change
			// the value a read returns.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// Six OrderBy properties are spread through the class rather than grouped, and since each
		/// is read by name, their declaration order carries no meaning.
		/// </summary>
		public static LocId OrderBySalary
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId OrderByRarity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId SortBy
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId DefensiveLayoutButton
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId SubbedInANewPitcher
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId OrderByName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId ButtonCompare
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// The four ItemUnlocksAt properties (SemiPro, Pro, Big, Star) are separate members, not an
		/// indexed set, and this class offers no lookup from a league level to one of them.
		/// </summary>
		public static LocId ItemUnlocksAtSemiProLeague
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId ButtonInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId SwapButton
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId ButtonAttributes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchersTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId CustomizeAthleteTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// LeftHand and RightHand are two independent members, and nothing here ties them together
		/// as a pair.
		/// </summary>
		public static LocId LeftHand
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId StartingPitcherButton
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId AthleteStatisticsRoomTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId SubstituteRoomTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId CustomizationRoomTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId ItemUnlocksAtBigLeague
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId ItemUnlocksAtProLeague
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId TeamAttributeTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId DefensiveLayoutSubtitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RosterTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId TrainingPointsLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId TrainingRoomTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId OrderByOverall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId StatisticsRoomTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId TeamSelectionRoomTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId TrainingPointsAvailableLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FilterPitchers
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId CustomizeButton
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId LineUpRoomTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RightHand
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId ItemUnlocksAtStarLeague
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// UnlocksAtTitle stands apart from the four ItemUnlocksAt members, and nothing in the
		/// class links it to them.
		/// </summary>
		public static LocId UnlocksAtTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId CustomizeUniformTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BudgetTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId AthletesTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId OrderByStats
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId StartingPitcherSubtitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId OrderByLevel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId StrategyRoomTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattersTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BudgetLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingOrderButton
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FilterBatters
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// The what's-new entries form title and description pairs numbered 1 to 3, declared out of
		/// order; only the shared digit matches Title1 with Desc1, because the class does not bind
		/// them together.
		/// </summary>
		public static LocId WhatsNewEvolutionTitle3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId WhatsNewEvolutionDesc1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId WhatsNewEvolutionDesc2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId WhatsNewEvolutionDesc3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId WhatsNewEvolutionTitle1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId WhatsNewEvolutionTitle2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// The constructor body is empty, so creating an instance does not read or set any of the
		/// static properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ClubManagement()
		{
		}
	}
}
