/*
 * Abstract base for the VFX handler components VfxAthlete, VfxBall and VfxBat. It supplies the
 * "VFX" category constant and a match controller accessor. The constructor is protected, so
 * instances exist only as subclasses, which override OnStart.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
/// <summary>
/// Contains references to Animation Controller. Parent class to VFX Animation Controllers.
/// </summary> 
[KeepInHeadlessMode(false)]
public abstract class VfxHandlerBase : Component, IFastAccess
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected VfxHandlerBase()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    void IFastAccess.SetFastValue(int token, int level, object value)
    {
    }
    /// <summary>
    /// Must stay a const: the subclasses pass it to Category attributes, and attribute arguments
    /// have to be compile-time constants.
    /// </summary>
    protected const string VFX_CATEGORY = "VFX";
    /// <summary>
    /// Public get-only auto-property, readable by any code but assignable only in a constructor or
    /// initializer.
    /// </summary>
    public ClientMatchController MatchController
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }

    private ClientMatchController m_matchController;

    /// <summary>
    /// Private static, so this map belongs to VfxHandlerBase alone; each subclass declares its own.
    /// </summary>
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    /// <summary>
    /// Initializes Animation Controller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void OnStart()
	{
	}
}
}
