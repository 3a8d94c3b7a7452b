// Stand-in: the engine's namespace Ixtarex.Engine.Core, which the code imports.
namespace Ixtarex.Engine.Core
{
    /// <summary>Marker of the engine's core namespace.</summary>
    public static class CoreNamespace { }
}
