/*
 * Describes one effect to build: a template file name, a position and rotation relative to a
 * parent object, an optional material override, and flags for auto-play and destroy-on-finish. The
 * template name, parent and both flags are set through write-only properties. MaterialPropOverride
 * is a public field, and the two vectors are auto-properties with a public getter and setter.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
/// <summary>
/// Contains relevant information used by RenderVfx or PlayVfx to build and play a VFX
/// </summary>
[System.Serializable]
public class VfxInfo
{
    private string m_templateName;
    [FileName("filter:*.tx", "*.*")]
    public string TemplateName
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_templateName = value; } }

    /// <summary>
    /// May be null, since the long constructor's default argument for it is null.
    /// </summary>
    public MaterialPropertyOverride MaterialPropOverride;

    public Vector3 LocalPosition
    { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    public GameObject Parent
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_parent = value; } }
    public bool AutoPlay
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_autoPlay = value; } }
    public bool DestroyOnFinish
    { [MethodImpl(MethodImplOptions.NoInlining)] set { m_destroyOnFinish = value; } }
    public Vector3 LocalRotation
    { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

    private GameObject m_parent;
    private bool m_autoPlay;
    private bool m_destroyOnFinish;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public VfxInfo()
    {
    }
    /// <summary>
    /// Because of the default arguments, a call such as new VfxInfo(name, pos, rot, parent) is
    /// passed autoPlay = true, destroyOnFinish = true and materialPropOverride = null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public VfxInfo(string templateName, Vector3 localPosition, Vector3 localRotation, GameObject parent, bool autoPlay = true, bool destroyOnFinish = true, MaterialPropertyOverride materialPropOverride = null)
    {
    }
}
}
