using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace Game
{
/// <summary>
/// Manages instantiation and bookkeeping of vfx.
/// </summary>
[KeepInHeadlessMode(false)]
[Component("Game Specific/VFX/VfxRegister", false)]
public class VfxRegister : Component, IFastAccess
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public VfxRegister()
    {
    }
    /// <summary>
    /// Reachable only through an IFastAccess reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    void IFastAccess.SetFastValue(int token, int level, object value)
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void OnStart()
	{
	}

	/// <summary>
	/// Keeps track of existing VFX indexed by their template name.
	/// </summary>
	private Dictionary<string, GameObject> vfxRegistrar;

    /// <summary>
    /// Static, so one map is shared by all VfxRegister instances.
    /// </summary>
    private static Dictionary<FastTokenKey, int> __FastAccessMap;
}
}
