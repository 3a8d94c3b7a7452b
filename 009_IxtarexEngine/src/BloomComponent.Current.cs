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
    /// The Bloom of a render context, made when one is first asked for. Its four materials become
    /// the blur materials that tone mapping reads.
    /// </summary>
    private Bloom BloomFor(IntPtr key)
    {
      if (!blooms.TryGetValue(key, out Bloom bloom))
      {
        blooms[key] = bloom = new Bloom();
        Material[] materials = bloom.Materials;
        BlurMaterial1 = materials[0];
        BlurMaterial2 = materials[1];
        BlurMaterial3 = materials[2];
        BlurMaterial4 = materials[3];
      }
      return bloom;
    }

    /// <summary>
    /// The bloom chain's materials as tone mapping reads them, each with the target it renders to.
    /// </summary>
    public Material BlurMaterial1 { get; private set; }
    public Material BlurMaterial2 { get; private set; }
    public Material BlurMaterial3 { get; private set; }
    public Material BlurMaterial4 { get; private set; }
  }
}
