// Stand-in: the engine's namespace Ixtarex.Engine.Math, which the code imports; its math types
// stand in Ixtarex.Engine. Code inside Ixtarex.Engine writes System.Math for the .NET class.
namespace Ixtarex.Engine.Math
{
    /// <summary>Marker of the engine's math namespace.</summary>
    public static class MathNamespace { }
}
