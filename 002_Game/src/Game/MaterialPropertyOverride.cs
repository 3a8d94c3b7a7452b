using System;
using System.Runtime.CompilerServices;
using Game;
using Ixtarex.Engine;

namespace Game
{
/// <summary>
/// Contains information regarding a Material which can be overridden when building and displaying a VFX
/// </summary>
[Serializable]
public class MaterialPropertyOverride
{
    /// <summary>
    /// Declaring this constructor removes the implicit parameterless one, so every instance needs a
    /// name and a colour.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public MaterialPropertyOverride(string propertyName, Color propertyValue)
    {
    }
    /// <summary>
    /// Write-only: the value is stored in pName.
    /// </summary>
    public string PropertyName
    { [MethodImpl(MethodImplOptions.NoInlining)] set { pName = value; } }

    public Color PropertyValue
    { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

    private string pName;
}
}
