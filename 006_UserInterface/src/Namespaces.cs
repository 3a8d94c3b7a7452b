// Markers of own namespaces that the baseball screens import and call nothing of (HelpMenu: UserInterface.Settings).
namespace UserInterface.Settings { public static class SettingsNamespace { } }
