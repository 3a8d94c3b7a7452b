// Namespaces of the shared components that the code imports with `using` and of which it calls nothing; each
// holds one empty marker so that the namespace exists.
namespace SharedComponents.Scenes { public static class ScenesNamespace { } }
namespace SharedComponents.UserInterface.Overlay { public static class OverlayNamespace { } }
namespace SharedComponents.UserInterface.Popups { public static class PopupsNamespace { } }
