/*
 * Depth-of-field post-process that passes depth-buffer scaling to its material. When a 2D/3D
 * z-buffer switch exists and the depth mode is not ReverseZ, it writes the switch's reciprocal
 * divided by the far clip raised to DepthMultiplicator. Without the switch it unsets the
 * parameter; in ReverseZ mode it leaves the parameter as it was.
 */
using Ixtarex.Sequences;
using System;
using System.Runtime.CompilerServices;

namespace Ixtarex.Engine
{
  [Component("Graphics/Post Process/IronSightDOF", false)]
  public partial class IronSightDOFPostProcess : PostProcessComponent
  {
    [FastToken("IronSightDOF", "Intensity")]
    private float intensity_Token = 1f;
    [FastToken("IronSightDOF", "MaxDistance")]
    private float maxDistance_Token = 5f;

    [FastCallback("IronSightDOF", "Intensity", 3)]
    public float Intensity
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set => intensity_Token = value;
    }

    [FastCallback("IronSightDOF", "MaxDistance", 3)]
    public float MaxDistance
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set => maxDistance_Token = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void UpdateMaterialParameters(Material material)
    {
      if (Globals.ZBufferSwitch2D3D != null)
      {
        // Returns without writing, so a value set earlier stays on the material in ReverseZ mode.
        if (this.DepthMode == DepthMode.ReverseZ)
          return;
        // Example: with a far clip of 1000 and a multiplicator of 1, both components are the
        // reciprocal divided by 1000.
        Vector2 zBufferParams = Globals.ZBufferSwitch2D3D.reciprocal / (float) System.Math.Pow(this.Clip.Far, this.DepthMultiplicator) * Vector2.Unit;
        material.SetParamValue("_DOF_ZBufferParams", new Vector3(zBufferParams.x, zBufferParams.y, 0.0f));
      }
      else
        material.Unset("_DOF_ZBufferParams");
    }
  }
}
