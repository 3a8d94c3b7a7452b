// Stand-in: the engine's namespace Ixtarex.Engine.Split, which the code imports.
namespace Ixtarex.Engine.Split
{
    /// <summary>Marker of the engine's split namespace.</summary>
    public static class SplitNamespace { }
}
