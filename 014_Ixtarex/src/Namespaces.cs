// Namespaces of the navigation library that the game code imports with `using` and of which it calls
// nothing; each holds one empty marker so that the namespace exists.
namespace Ixtarex.Recast.NavigationMesh { public static class NavigationMeshNamespace { } }
