// Namespaces of the online platform that the game code imports with `using` and of which it calls
// nothing; each holds one empty marker so that the namespace exists.
namespace Ixtarex.OnlinePlatform.Announce { public static class AnnounceNamespace { } }
namespace Ixtarex.OnlinePlatform.Clans { public static class ClansNamespace { } }
namespace Ixtarex.OnlinePlatform.Collections { public static class CollectionsNamespace { } }
namespace Ixtarex.OnlinePlatform.Common { public static class CommonNamespace { } }
namespace Ixtarex.OnlinePlatform.Common.Mirror { public static class MirrorNamespace { } }
namespace Ixtarex.OnlinePlatform.Common.Player { public static class PlayerNamespace { } }
namespace Ixtarex.OnlinePlatform.Friends { public static class FriendsNamespace { } }
namespace Ixtarex.OnlinePlatform.Generic { public static class GenericNamespace { } }
namespace Ixtarex.OnlinePlatform.Inventory { public static class InventoryNamespace { } }
namespace Ixtarex.OnlinePlatform.Missions { public static class MissionsNamespace { } }
namespace Ixtarex.OnlinePlatform.Player { public static class PlayerNamespace { } }
namespace Ixtarex.OnlinePlatform.Postmarks { public static class PostmarksNamespace { } }
namespace Ixtarex.OnlinePlatform.Social { public static class SocialNamespace { } }
namespace Ixtarex.OnlinePlatform.Storage { public static class StorageNamespace { } }
namespace Ixtarex.OnlinePlatform.Utils { public static class UtilsNamespace { } }
