/*
 * Holds the effect descriptions an athlete uses for directional dust, base-slide dust, batter
 * stance dust, mistake feedback and being hit by the ball. Each one is set through a write-only
 * property into its own private field. Effect instances, the batter's particle systems and a birth
 * rate are kept in separate fields beside those descriptions. Start and Stop pairs for the stance
 * dust and the directional cloud sit next to handlers that share one event parameter list.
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
/// Contains properties and methods used by the Athlete
/// </summary>
[KeepInHeadlessMode(false)]
[Component("Game Specific/VFX/Handlers/VfxAthlete", false)]
public class VfxAthlete : VfxHandlerBase, IFastAccess
{
	/// <summary>
	/// Grouped under the "VFX" heading through the constant inherited from VfxHandlerBase. The
	/// property has only a setter, so inside the class the value is read from
	/// m_directionalDustCloudVfxInfo.
	/// </summary>
	[Category(VFX_CATEGORY)]
    public VfxInfo DirectionalDustCloudVfxInfo
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_directionalDustCloudVfxInfo = value; } }

	[Category(VFX_CATEGORY)]
	public VfxInfo BaseSlideDustCloudVfxInfo
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_baseSlideDustCloudVfxInfo = value; } }

	[Category(VFX_CATEGORY)]
    public VfxInfo BatterStanceMovementDustVfxInfo
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_batterStanceMovementDustVfxInfo = value; } }

	[Category(VFX_CATEGORY)]
    public VfxInfo AthleteMistakeVfxInfo
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_athleteMistakeVfxInfo = value; } }

	[Category(VFX_CATEGORY)]
    public VfxInfo BatterHitGroundWhenHitByBallVfxInfo
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_batterHitGroundWhenHitByBallVfxInfo = value; } }

	/// <summary>
	/// Get-only auto-property, so it can be assigned only in a constructor or initializer and never
	/// from other methods or from outside.
	/// </summary>
	public AthleteVisual AthleteVisual
    { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    /// <summary>
    /// Backing stores for the five write-only VfxInfo properties above. Since those properties
    /// expose no getter, code in the class has to read these fields.
    /// </summary>
    private VfxInfo						m_directionalDustCloudVfxInfo;
    private VfxInfo						m_baseSlideDustCloudVfxInfo;
    private VfxInfo						m_batterStanceMovementDustVfxInfo;
    private VfxInfo						m_athleteMistakeVfxInfo;
    private VfxInfo						m_batterHitGroundWhenHitByBallVfxInfo;
    private AthleteVisual				m_athleteVisual;
	private VfxComponent				m_directionalDustClouds;
	private VfxComponent				m_batterStanceMovementDust;
	private ParticleSystemComponent[]	m_batterDustParticleSystems;
	private float						m_batterDustBirthRate;
	private VfxComponent				m_mistakeFeedback;

	/// <summary>
	/// As a const, this string is fixed at compile time and can be used wherever a constant
	/// expression is required.
	/// </summary>
	private const string BATTER_HIT_GROUND = "BatterHitGround";

    /// <summary>
    /// Static, so one map serves every VfxAthlete. Each class in this hierarchy declares its own
    /// private copy, so it is not shared with VfxHandlerBase.
    /// </summary>
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

	/// <summary>
	/// Initializes m_athleteVisual on awake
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

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void StartBatterStanceMovementDust()
	{
	}

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void StopBatterStanceMovementDust()
	{
	}
    
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void StartDirectionalDustCloud()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void StopDirectionalDustCloud()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SpawnBaseSlideDustCloud(PlateId targetPlate)
	{
	}

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DestroyBatterStanceMovementDust()
	{
	}

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void StartMistakeFeedback()
	{
	}

	/// <summary>
	/// OnBatterMoved, OnBatterMoveEnded and OnMatchSetupCompleted share the (GameEvent,
	/// SharedObjectId, GameEventArgs) parameter list, so one delegate shape fits all three.
	/// OnBatterHitGround takes no arguments.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBatterMoved(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBatterMoveEnded(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnMatchSetupCompleted(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBatterHitGround()
	{
    }
    /// <summary>
    /// Explicit interface implementation, reachable only through an IFastAccess reference and not
    /// as a public member of VfxAthlete.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    void IFastAccess.SetFastValue(int token, int level, object value)
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public VfxAthlete()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ProcessParticleSystem(ParticleSystemComponent particleSystem)
    {
    }
}
}
