/*
 * Keeps the effect descriptions for standard, bunt, sweet-spot and big hits, plus a bat-tension
 * GameObject, each assigned through a write-only property into a private field. PlayVfxHit takes
 * the hit's BallHitArgs directly. OnSwing and OnMatchStarted take the shared event parameter list,
 * and the two UI callbacks take a float or nothing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace Game
{
/// <summary>
/// Contains properties and methods used by the Baseball Bat
/// </summary>
[KeepInHeadlessMode(false)]
[Component("Game Specific/VFX/Handlers/VfxBat", false)]
public class VfxBat : VfxHandlerBase, IFastAccess
{
    [Category(VFX_CATEGORY)]
    public VfxInfo StandardHitVfx
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_standardHitVfx = value; } }

    [Category(VFX_CATEGORY)]
    public VfxInfo BuntHitVfx
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_buntHitVfx = value; } }

    [Category(VFX_CATEGORY)]
    public VfxInfo SweetSpotHitVfx
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_sweetSpotHitVfx = value; } }

	[Category(VFX_CATEGORY)]
	public VfxInfo BigHitVfx
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_bigHitVfx = value; } }
    
	/// <summary>
	/// Unlike the four properties above, this one holds a GameObject rather than a VfxInfo, yet it
	/// is still grouped under "VFX".
	/// </summary>
	[Category(VFX_CATEGORY)]
	public GameObject BatTension
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_batTension = value; } }

    private VfxInfo m_standardHitVfx;
    private VfxInfo m_buntHitVfx;
    private VfxInfo m_sweetSpotHitVfx;
    private VfxInfo m_bigHitVfx;
    private GameObject m_batTension;

    /// <summary>
    /// Private static, so VfxBat has its own map, separate from the one in VfxHandlerBase.
    /// </summary>
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

	/// <summary>
	/// Initializes variables when started.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void OnStart()
	{
	}

	/// <summary>
	/// Clears existing events on stop
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void OnStop()
	{
	}

	/// <summary>
	/// Public, and it takes BallHitArgs rather than the event parameter list, so it can be called
	/// without a GameEvent or sender.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void PlayVfxHit(BaseballEventArgs.BallHitArgs hitArgs)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected void OnSwing(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected void OnMatchStarted(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnUISwingValue(float value)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnUISwingEvent()
	{
    }
    /// <summary>
    /// Explicit interface implementation, reachable only through an IFastAccess reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    void IFastAccess.SetFastValue(int token, int level, object value)
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public VfxBat()
    {
    }
}
}
