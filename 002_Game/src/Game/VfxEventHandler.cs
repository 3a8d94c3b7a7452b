/*
 * Holds the names of the events that switch an effect on and off, an end-event flag and the
 * animator to drive. Several property pairs write the same field, so whichever setter runs last
 * wins: EventToTriggerOn and TriggerOnEvent both set m_eventToTriggerOn, EventToTriggerOff and
 * TriggerOffEvent both set m_eventToTriggerOff, and m_hasEndEvent and HasEndEventAudio both set
 * m_endEventEnabled. The Component alias selects the engine base class.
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
/// VFX specific EventHandler component that contains both a string used to trigger the VFX and
/// a set of events used to handle lifecycle methods
/// </summary>
[KeepInHeadlessMode(false)]
[Component("Game Specific/VFX/VfxEventHandler", false)]
public class VfxEventHandler : Component, IFastAccess
{
    /// <summary>
    /// Public field despite the m_ prefix, so any code can read or assign it.
    /// </summary>
    public EmbeddedAnimatorComponent m_animator;
    private string m_eventToTriggerOn;
    private string m_eventToTriggerOff;
    private bool m_endEventEnabled;
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public VfxEventHandler()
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
    [Composable]
    [Verb]
    public void ToggleStatus()
	{
    }

    /// <summary>
    /// Browsable(false) keeps these properties out of a property grid.
    /// </summary>
    [Browsable(false)]
    public string EventToTriggerOn
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_eventToTriggerOn = value; } }
    [Browsable(false)]
    public string EventToTriggerOff
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_eventToTriggerOff = value; } }

    /// <summary>
    /// Despite its field-style name this is a property. VisibleIf on TriggerOffEvent refers to it
    /// by the string "m_hasEndEvent", so renaming it breaks that link.
    /// </summary>
    [Browsable(false)]
    public bool m_hasEndEvent
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_endEventEnabled = value; } }

    [EditorOnly]
    public bool HasEndEventAudio
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_endEventEnabled = value; } }

    /// <summary>
    /// Get-only auto-property, assignable only in a constructor or initializer. The Choice
    /// attributes below name it by the string "ViewableEvents", so a rename must update them.
    /// </summary>
    [Browsable(false)]
    public Dictionary<string, string> ViewableEvents
    { [MethodImpl(MethodImplOptions.NoInlining)] get; }

	[EditorOnly]
    [Choice("ViewableEvents")]
	public string TriggerOnEvent
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_eventToTriggerOn = value; } }

	/// <summary>
	/// Shown only when the property named "m_hasEndEvent" allows it. That property writes the same
	/// m_endEventEnabled field as HasEndEventAudio.
	/// </summary>
	[EditorOnly]
    [Choice("ViewableEvents")]
    [VisibleIf("m_hasEndEvent")]
	public string TriggerOffEvent
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_eventToTriggerOff = value; } }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void OnActivate()
	{
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void OnDeactivate()
	{
    }

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void OnCreate()
	{
	}

	/// <summary>
	/// OnVFXTriggeredOn and OnVFXTriggeredOff take the same (GameEvent, SharedObjectId,
	/// GameEventArgs) parameters, so one delegate type fits both.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnVFXTriggeredOn(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnVFXTriggeredOff(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
	{
    }

}
}
