// Stand-in: namespaces of the engine's UI that the code imports with `using` and of which it calls
// nothing here; each holds one empty marker so that the namespace exists.
namespace Ixtarex.Engine.UI.Input { /// <summary>Marker of the engine's UI input namespace.</summary>
    public static class UIInputNamespace { } }
