/*
 * Names the local debug flags as string constants, each equal to its own name, so callers can
 * refer to a flag by a constant instead of a literal. A dictionary keyed by string holds the flags
 * that are available.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Game.Cheat
{
  public static class LocalDebugFlags
  {
    public const string AutomateLocalControls = "AutomateLocalControls";
    public const string IsReplayActive = "IsReplayActive";
    public const string DebugSwingPlanes = "DebugSwingPlanes";
    public const string DrawSkeletons = "DrawSkeletons";
    public const string ShowRoyalDebugScoreboard = "ShowRoyalDebugScoreboard";
    public const string HidePauseMenu = "HidePauseMenu";

    [MethodImpl(MethodImplOptions.NoInlining)]
    static LocalDebugFlags()
    {
    }

    public static readonly Dictionary<string, string> AvailableLocalDebugFlags;
  }
}
