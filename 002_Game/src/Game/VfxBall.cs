/*
 * Stores the effect descriptions a ball uses for the pitch, the catch, three kinds of impact and
 * the bonus ball and its windup, each set through a write-only property. It also keeps a bounce
 * threshold that starts at 25 unless set. The ball's visual, a fumbled flag and a bonus effect
 * instance are held beside these. OnStart, OnStop and OnUpdate override the base lifecycle, while
 * the protected ball handlers share one event parameter list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace Game
{
/// <summary>
/// Contains properties and methods used by the Baseball
/// </summary>
[KeepInHeadlessMode(false)]
[Component("Game Specific/VFX/Handlers/VfxBall", false)]
public class VfxBall : VfxHandlerBase, IFastAccess
{
	/// <summary>
	/// Each VfxInfo property here carries both Composable and the "VFX" Category.
	/// BallBounceThreshold carries neither.
	/// </summary>
	[Category(VFX_CATEGORY)]
	[Composable]
	public VfxInfo PitchedBallVfx
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_pitchedBallVfx = value; } }

	[Category(VFX_CATEGORY)]
	[Composable]
	public VfxInfo BallCaughtVfx
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_ballCaughtVfx = value; } }

	[Category(VFX_CATEGORY)]
	[Composable]
	public VfxInfo ImpactFumbleDropVfx
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_impactFumbleDropVfx = value; } }

	[Category(VFX_CATEGORY)]
	[Composable]
	public VfxInfo ImpactAngleVfx
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_impactAngleVfx = value; } }

	[Category(VFX_CATEGORY)]
	[Composable]
	public VfxInfo ImpactStandardVfx
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_impactStandardVfx = value; } }

	[Category(VFX_CATEGORY)]
	[Composable]
	public VfxInfo BonusBallVFX
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_bonusBallVfx = value; } }

	[Category(VFX_CATEGORY)]
	[Composable]
	public VfxInfo BonusBallWindUpVFX
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_bonusBallWindUpVfx = value; } }

    /// <summary>
    /// Has no Category attribute, so unlike the effect properties it is not grouped under "VFX".
    /// The setter writes m_bounceThreshold.
    /// </summary>
    public float BallBounceThreshold
	{ [MethodImpl(MethodImplOptions.NoInlining)] set { m_bounceThreshold = value; } }

    private VfxInfo m_pitchedBallVfx;
    private VfxInfo m_ballCaughtVfx;
    private VfxInfo m_impactFumbleDropVfx;
    private VfxInfo m_impactAngleVfx;
    private VfxInfo m_impactStandardVfx;
    private VfxInfo m_bonusBallVfx;
    private VfxInfo m_bonusBallWindUpVfx;

    /// <summary>
    /// The value 25 holds until BallBounceThreshold is assigned. The property has no getter, so
    /// this field is the only place the value can be read.
    /// </summary>
    private float m_bounceThreshold = 25.0f;

	private BallVisual	m_ball;
	private bool		m_ballWasFumbled;
	private VfxComponent m_bonusVFX;

    /// <summary>
    /// Private static, so it belongs to VfxBall alone, with one instance shared by every VfxBall.
    /// </summary>
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    /// <summary>
    /// Called when component is initialized.
    /// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void OnStart()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void OnStop()
	{
	}

    [MethodImpl(MethodImplOptions.NoInlining)]
	public override void OnUpdate()
	{
	}

    /// <summary>
    /// Starts the propitiate VFX for the bonus ball windup.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
	public void StartBonusWindupFeedback()
	{
	}

	/// <summary>
	/// These handlers are protected rather than private, so subclasses can reach them. All five
	/// take the same (GameEvent, SharedObjectId, GameEventArgs) arguments.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected void OnBallDropped(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected void OnBallCaught(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected void OnBallPitchReleased(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected void OnBallHeld(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected void OnBallBounce(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
	{
	}
    /// <summary>
    /// Explicit interface implementation, callable only through an IFastAccess reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    void IFastAccess.SetFastValue(int token, int level, object value)
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public VfxBall()
    {
    }
}
}
