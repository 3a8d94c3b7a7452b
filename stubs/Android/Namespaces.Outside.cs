// Stand-in: namespaces of outside libraries (a promise library, a JSON helper, a navigation and a
// platform library) that files import with `using` and of which they call nothing; each holds one
// empty marker so that the namespace exists.
namespace RSG { public static class RSGNamespace { } }
namespace MiniJSON { public static class MiniJSONNamespace { } }
namespace Play { public static class PlayNamespace { } }
namespace Orbis.Navigation { public static class NavigationNamespace { } }
