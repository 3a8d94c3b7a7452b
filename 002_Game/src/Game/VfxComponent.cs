/*
 * Ties one effect to an embedded animator and exposes read-only flags for playing, looping and
 * clip completion. Callers drive it through Play, Stop, Destroy, DestroyAtEndOfCurrentLoop and
 * DestroySelfGameObject. The static ApplyMaterialOverrides works from a GameObject and a VfxInfo
 * alone. The Component alias picks the engine base class over System.ComponentModel.Component,
 * which the ComponentModel import would otherwise make ambiguous.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using Component = Ixtarex.Engine.Component;

namespace Game
{
/// <summary>
/// Controls playback of bound animations
/// </summary>
[KeepInHeadlessMode(false)]
[Component("Game Specific/VFX/VfxComponent", false)]
public class VfxComponent : Component, IFastAccess
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public VfxComponent()
    {
    }
    /// <summary>
    /// Explicit interface implementation, callable only through an IFastAccess reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    void IFastAccess.SetFastValue(int token, int level, object value)
    {
    }
    /// <summary>
    /// Public field, so other code can read or replace the animator directly without going through
    /// any method of this class.
    /// </summary>
    public EmbeddedAnimatorComponent embeddedAnimatorComponent;
    /// <summary>
    /// Private, with no accessor. VfxInfo has a flag of the same name, but this one can change only
    /// from inside VfxComponent.
    /// </summary>
    bool m_destroyOnFinish;
    private static Dictionary<FastTokenKey, int> __FastAccessMap;
    /// <summary>
    /// IsPlaying, IsLooping and HasClipFinished are get-only auto-properties, so their values can
    /// be set only in a constructor or initializer.
    /// </summary>
    public bool IsPlaying
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    public bool IsLooping
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }
    public bool HasClipFinished
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void OnStart()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void OnUpdate()
	{
	}

    /// <summary>
    /// Play anim
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Play()
	{
	}

    /// <summary>
    /// Destroy vfx
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Destroy()
	{
	}

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DestroyAtEndOfCurrentLoop()
	{
	}

    /// <summary>
    /// Stops anims
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Stop()
	{
	}

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DestroySelfGameObject()
	{
	}

    /// <summary>
    /// Static, so it works only from its two arguments and cannot touch the fields of any
    /// VfxComponent instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ApplyMaterialOverrides(GameObject vfxObj, VfxInfo vfxInfo)
	{
	}

	/// <summary>
	/// Assigns the Emmbedded Animator Component found within the VFX Prefab
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void SetEmbeddedAnimatorComponent()
	{
	}

	/// <summary>
	/// Initializes the VFX Animator with default vars
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void SetVFXAnimatorDefaults()
	{
    }
}
}
