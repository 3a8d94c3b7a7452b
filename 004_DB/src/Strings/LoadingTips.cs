/*
 * Exposes a flat set of named LocId values as static get-only properties, grouped by name into
 * numbered loading tips, perk tips, matchmaking texts and one button label. Callers read a value
 * by naming its property, because the class keeps no collection, index or lookup method over them.
 * Every getter and the constructor carry NoInlining, so the JIT does not inline them and each use
 * is a separate method call. No member depends on another, and no call order is needed.
 */
using Ixtarex.Engine;
using System.Runtime.CompilerServices;

namespace Strings
{
	/// <summary>
	/// The class is not static and has a public constructor, but it has no instance members. An
	/// instance therefore gives access to nothing beyond the static properties, which are reached
	/// through the type name.
	/// </summary>
	public class LoadingTips
{
#region Locs
/// <summary>
/// Each property is a get-only auto-property, so its value can be assigned only during this type's
/// own initialization and cannot be changed by callers afterwards. Declaration order is not numeric
/// and has no effect on the members of this class.
/// </summary>
public static LocId LoadingTip024 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip033 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId MatchmakingCareer4 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip021 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip037 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip041 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip014 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip016 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip026 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip005 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId MatchmakingCareer7 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId MatchmakingArcade {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip010 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip038 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingPerkTip2 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip011 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip032 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
/// <summary>
/// The numbered tips run from LoadingTip001 to LoadingTip046, each zero-padded to three digits,
/// with every number in that range declared once. The class itself keeps no list of them, so a new
/// tip needs its own property with the next number, such as LoadingTip047.
/// </summary>
public static LocId LoadingTip001 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip008 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip027 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip017 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip025 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingPerkTip3 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip023 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip036 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip019 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip042 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip012 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip039 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip029 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip004 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip007 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip009 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip045 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
/// <summary>
/// MatchmakingCareer1 through MatchmakingCareer8 are all declared, interleaved with the tips,
/// alongside the unnumbered MatchmakingArcade and MatchmakingChallenge.
/// </summary>
public static LocId MatchmakingCareer1 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId ButtonNextTip {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip006 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip031 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip028 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip044 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip035 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId MatchmakingCareer8 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId MatchmakingCareer5 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip015 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId MatchmakingCareer3 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip043 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip013 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip020 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip030 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip002 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId MatchmakingCareer2 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId MatchmakingChallenge {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip018 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip003 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip022 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId MatchmakingCareer6 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
/// <summary>
/// LoadingPerkTip1 to LoadingPerkTip3 form a separate numbered series without zero padding, unlike
/// the LoadingTip names.
/// </summary>
public static LocId LoadingPerkTip1 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip034 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip040 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
public static LocId LoadingTip046 {[MethodImpl(MethodImplOptions.NoInlining)] get;}
#endregion

/// <summary>
/// The constructor is empty and sets nothing, because the class holds no instance state.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public LoadingTips()
{
}
}


}
