// Namespaces of the game that its code imports with `using` and of which it calls nothing; each
// holds one empty marker so that the namespace exists.
namespace Game.Analytics { public static class AnalyticsNamespace { } }
namespace GameConfiguration { public static class GameConfigurationNamespace { } }
