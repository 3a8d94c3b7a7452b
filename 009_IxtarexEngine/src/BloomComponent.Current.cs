using System;
using System.Runtime.CompilerServices;

namespace Ixtarex.Engine
{
  public partial class BloomComponent
  {
    /// <summary>
    /// The bloom component created last; it owns the bloom passes' draws and render targets.
    /// </summary>
    public static BloomComponent Current { get; private set; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BloomComponent()
    {
      Current = this;
    }

    /// <summary>
    /// Whether tone mapping takes the bloom path: bloom is on and a Bloom exists to draw it.
    /// </summary>
    public bool PostProcessEnabled => enable_Token && blooms.Count > 0;

    /// <summary>
    /// The bloom chain's blur materials as tone mapping reads them, each with the target it
    /// renders to. No Bloom hands them over, so they stay unset.
    /// </summary>
    public Material BlurMaterial1 { get; private set; }
    public Material BlurMaterial2 { get; private set; }
    public Material BlurMaterial3 { get; private set; }
    public Material BlurMaterial4 { get; private set; }
  }
}
