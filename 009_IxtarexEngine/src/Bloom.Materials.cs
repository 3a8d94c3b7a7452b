using System.Runtime.CompilerServices;

namespace Ixtarex.Engine
{
  public partial class Bloom
  {
    /// <summary>
    /// The chain's four materials (bright pass, downscale, horizontal and vertical blur), made on
    /// first use.
    /// </summary>
    public Material[] Materials
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        UpdateMaterials();
        return new Material[4] { brightPassMaterial, downscaleMaterial, blurHMaterial, blurVMaterial };
      }
    }
  }
}
