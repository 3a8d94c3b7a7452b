// Stand-in: namespaces of the Jeeves client library that the code imports with `using` and of which it
// calls nothing; each holds one empty marker so that the namespace exists.
namespace Jeeves { /// <summary>Marker of the library's root namespace.</summary>
    public static class JeevesNamespace { } }
namespace jeeves { /// <summary>Marker of the library's lower-case root namespace.</summary>
    public static class JeevesNamespace { } }
namespace Jeeves.Avatar.Messages { /// <summary>Marker.</summary>
    public static class AvatarMessagesNamespace { } }
namespace Jeeves.ClientLib.Messages { /// <summary>Marker.</summary>
    public static class MessagesNamespace { } }
namespace Jeeves.ClientLib.Messages.Requests { /// <summary>Marker.</summary>
    public static class RequestsNamespace { } }
namespace Jeeves.ClientLib.Protocol { /// <summary>Marker.</summary>
    public static class ProtocolNamespace { } }
namespace Jeeves.ClientLib.Unity { /// <summary>Marker.</summary>
    public static class UnityNamespace { } }
namespace Jeeves.Common { /// <summary>Marker.</summary>
    public static class CommonNamespace { } }
namespace Jeeves.GameFramework.Status { /// <summary>Marker.</summary>
    public static class StatusNamespace { } }
namespace Jeeves.GameFramework.UI.Scaleform { /// <summary>Marker.</summary>
    public static class ScaleformNamespace { } }
namespace Jeeves.GameFramework.UI.Scaleform.HUD { /// <summary>Marker.</summary>
    public static class HudNamespace { } }
namespace Jeeves.GameFramework.UI.Scaleform.HUD.Layout { /// <summary>Marker.</summary>
    public static class LayoutNamespace { } }
namespace Jeeves.GameFramework.UI.Scaleform.Localization { /// <summary>Marker.</summary>
    public static class LocalizationNamespace { } }
namespace Jeeves.GameFramework.UI.Scaleform.Menu { /// <summary>Marker.</summary>
    public static class MenuNamespace { } }
namespace Jeeves.GameplayLib { /// <summary>Marker.</summary>
    public static class GameplayLibNamespace { } }
namespace Jeeves.Protocol { /// <summary>Marker.</summary>
    public static class ProtocolNamespace { } }
namespace Jeeves.Redist { /// <summary>Marker.</summary>
    public static class RedistNamespace { } }
namespace Jeeves.Redist.HUD { /// <summary>Marker.</summary>
    public static class HudNamespace { } }
namespace Jeeves.Utils { /// <summary>Marker.</summary>
    public static class UtilsNamespace { } }
namespace JeevesClient { /// <summary>Marker.</summary>
    public static class JeevesClientNamespace { } }
namespace JeevesClientLibrary { /// <summary>Marker.</summary>
    public static class JeevesClientLibraryNamespace { } }
