// Stand-in: namespaces of the engine that the code imports with `using` and of which it calls nothing
// here; each holds one empty marker so that the namespace exists.
namespace Ixtarex.Bind { /// <summary>Marker of the engine's binding namespace.</summary>
    public static class BindNamespace { } }
namespace Ixtarex.Collections { /// <summary>Marker of the engine's collections namespace.</summary>
    public static class CollectionsNamespace { } }
namespace Ixtarex.Logs { /// <summary>Marker of the engine's logs namespace.</summary>
    public static class LogsNamespace { } }
namespace Logs { /// <summary>Marker of the engine's global logs namespace.</summary>
    public static class LogsNamespace { } }
namespace Ixtarex.Sequences { /// <summary>Marker of the engine's sequences namespace.</summary>
    public static class SequencesNamespace { } }
