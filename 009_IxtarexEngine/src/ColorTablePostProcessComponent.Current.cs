using System.Runtime.CompilerServices;

namespace Ixtarex.Engine
{
  public partial class ColorTablePostProcessComponent
  {
    /// <summary>
    /// The colour-table post process created last; it owns the colour-table draws.
    /// </summary>
    public static ColorTablePostProcessComponent Current { get; private set; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ColorTablePostProcessComponent()
    {
      Current = this;
    }
  }
}
