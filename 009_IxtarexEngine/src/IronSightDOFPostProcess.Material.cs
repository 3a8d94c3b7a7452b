using System.Runtime.CompilerServices;

namespace Ixtarex.Engine
{
  public partial class IronSightDOFPostProcess
  {
    /// <summary>
    /// The depth-of-field material reads the depth buffer, so its depth slot is used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public IronSightDOFPostProcess()
      : base("Engine/Materials/PostProcess/IronSightDOF", true)
    {
    }
  }
}
