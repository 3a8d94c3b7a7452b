/*
 * Exposes a fixed set of LocId values as static, get-only properties of one class, so other code
 * reads a key by naming a property, e.g. AthleteStats.StatSpeed, rather than passing a value
 * around. There are 78 such properties, covering stats and their Short, Description and _caps
 * forms, tiers, archetypes, perks, pitching styles, handedness and a few other labels. None has a
 * setter, so code outside the class cannot replace a value; C# lets a get-only auto-property be
 * assigned only inside this class's own static initialization. Every getter and the constructor
 * carry NoInlining, so each read is a real method call the JIT will not fold into the caller.
 */
using Ixtarex.Engine;
using Newtonsoft.Json;

namespace Strings
{
    /// <summary>
    /// Holds no instance state: every member apart from the constructor is static, so callers go
    /// through the type name and an instance offers nothing to read. Json.NET's default contract
    /// skips static members, so an instance passed to it serializes as an empty object.
    /// </summary>
    public class AthleteStats
    {
        /// <summary>
        /// The empty body means constructing an instance has no side effect and neither reads nor
        /// writes any of the static properties; NoInlining keeps the call a separate invocation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AthleteStats()
        {
        }

        /// <summary>
        /// StatSpeed is the plain form of a four-part family: StatSpeedShort, StatSpeedDescription
        /// and StatSpeedDescription_caps are separate properties further down, each with its own
        /// value. Nothing in this class derives one from another, so a change to one leaves the
        /// other three as they were.
        /// </summary>
        public static LocId StatSpeed
        {
            // Like every getter in this class, this one is an auto-property accessor that returns
            // its compiler-made backing field; NoInlining makes each read a call rather than a
            // direct field load in the caller.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId OverallStars
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId HitsHard
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// The BattingPower family has only this Short form and the plain StatBattingPower below.
        /// The batting description pair is named StatBattingDescription and
        /// StatBattingDescription_caps, without Power, so code that pairs entries by stat name has
        /// to handle that difference.
        /// </summary>
        public static LocId StatBattingPowerShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// StatVelocity has the full set of forms: StatVelocityShort, StatVelocityDescription and
        /// StatVelocityDescription_caps, declared apart from it in the file. Related entries are
        /// spread through the class rather than grouped, so search by name when changing a family.
        /// </summary>
        public static LocId StatVelocity
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// RightHand and LeftHand, declared further down, are the only handedness entries; they are
        /// two independent properties, not two states of one value, so each must be read by name.
        /// </summary>
        public static LocId RightHand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId HomeRunShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// One of six tier entries, declared scattered through the class: TierPlatinum,
        /// TierDiamond, TierBronze, TierGold, TierCommon and TierSilver. The class itself defines
        /// no ranking or order among them; any order comes from the code that uses them.
        /// </summary>
        public static LocId TierPlatinum
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// One of eight archetype entries: ArchetypeBallHawk, ArchetypePowerCorner,
        /// ArchetypeMrReliable, ArchetypeFlameThrower, ArchetypePlainFilthy, ArchetypeControlFreak,
        /// ArchetypeSolidOption and ArchetypeGoodHands. Each is its own property with no link to
        /// any stat entry here.
        /// </summary>
        public static LocId ArchetypeBallHawk
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatVelocityShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId EarnedRunAverageShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Perk entries fall under three prefixes, PerkBatter, PerkPitcher and PerkInfo, but the
        /// prefix is only part of the name: nothing in the class groups or enumerates them, so
        /// callers must name each one exactly, and renaming any of them changes a public member and
        /// breaks every caller at compile time.
        /// </summary>
        public static LocId PerkBatterAllStatsBooster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId ArchetypePowerCorner
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId ThrowsHard
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// StatStaminaDescription belongs with StatStamina, StatStaminaShort and
        /// StatStaminaDescription_caps; as with the other families, each form holds its own value.
        /// </summary>
        public static LocId StatStaminaDescription
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatControl
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PerkBatterFieldingAndSpeedBooster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatStaminaShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PerkPitcherStaminaAndVelocity
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Only two entries carry the PerkInfo prefix, this one and PerkInfoPitcherStaminaBooster.
        /// The latter is a different property from PerkPitcherStaminaBooster, so reading one never
        /// yields the other's value.
        /// </summary>
        public static LocId PerkInfoBatterTeamStatstBooster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// One of three pitching-style entries, with PitchOverarm and PitchWide; they are
        /// independent properties, not members of one enumerated set.
        /// </summary>
        public static LocId PitchSidearm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PerkBatterTeamContactBooster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// The _caps forms exist for Batting, Velocity, Fielding, Stamina, Mechanics, Speed and
        /// Control descriptions. Command and ArmStrength have only plain, Short and Description
        /// entries, so code that picks a _caps variant by stat has no property to read for those
        /// two.
        /// </summary>
        public static LocId StatBattingDescription_caps
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatBattingPower
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PitchOverarm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatStamina
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PerkPitcherFieldingAndControlBooster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// The Command family is StatCommand, StatCommandShort and StatCommandDescription; it has
        /// no _caps form.
        /// </summary>
        public static LocId StatCommandShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PerkBatterSpeedAfterBund
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId ArchetypeMrReliable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatControlDescription
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PerkBatterFieldingAndContactBooster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatCommandDescription
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatMechanicsShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatSpeedShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PerkPitcherVelocityAndControl
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PerkPitcherControlAndStaminaBooster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId TierDiamond
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatVelocityDescription
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PerkBatterPowerAndContactBooster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId ArchetypeFlameThrower
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// TiresEasily, HitsHard and ThrowsHard each stand alone: no Short, Description or _caps
        /// counterpart exists for them in this class.
        /// </summary>
        public static LocId TiresEasily
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatVelocityDescription_caps
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId TierBronze
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatFielding
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId TierGold
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatFieldingDescription
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatControlShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatArmStrengthDescription
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatSpeedDescription
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// The ArmStrength family is StatArmStrength, StatArmStrengthShort and
        /// StatArmStrengthDescription, with no _caps form, the same shape as Command.
        /// </summary>
        public static LocId StatArmStrength
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatFieldingDescription_caps
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId ArchetypePlainFilthy
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId TierCommon
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId TierSilver
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PerkBatterFieldingBooster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId ArchetypeControlFreak
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId LeftHand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatBattingDescription
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatStaminaDescription_caps
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatMechanicsDescription_caps
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// AverageShort, HomeRunShort and EarnedRunAverageShort exist only in Short form; this
        /// class has no full-length or description property for any of them.
        /// </summary>
        public static LocId AverageShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId ArchetypeSolidOption
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PitchWide
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatSpeedDescription_caps
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PerkInfoPitcherStaminaBooster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PerkBatterContact
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PerkPitcherStaminaBooster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatMechanicsDescription
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId ArchetypeGoodHands
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// The Mechanics family is complete: StatMechanics, StatMechanicsShort,
        /// StatMechanicsDescription and StatMechanicsDescription_caps.
        /// </summary>
        public static LocId StatMechanics
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatFieldingShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatArmStrengthShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StatControlDescription_caps
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PerkBatterSpeed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PerkBatterSpeedBooster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// PerkPitcherPowerAndContact is the last declared entry. No list, index or lookup in this
        /// class refers to the properties, so adding or removing one affects only the code that
        /// names it directly.
        /// </summary>
        public static LocId PerkPitcherPowerAndContact
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
    }
}
