// What the engine's level files would hold (scenes are not written): by level path, in the engine's
// level order, each object the code looks up or needs, with its components (type full names) and the
// values the level sets on them, as the engine stand-in reads them (stubs/Engine/Core/LevelFile.cs).
// {federation} stands for the address of the federation stand-in's environment switcher.
using Ixtarex.Engine;

namespace Start
{
    public static class Levels
    {
        /// <summary>The game's client id on the online platform.</summary>
        public const string ClientId = "1234:56789:1.0.0:android:googleplay";

        /// <summary>The debug tools (005 Diagnostics) on each SWF root's top object, where DebugComponent looks for them.</summary>
        private const string DebugTools = "SharedComponents.UserInterface.Diagnostics.WorldExplorer.WorldExplorerComponent, SharedComponents.UserInterface.Diagnostics.ControlPanel.ControlPanelComponent,"
            + " SharedComponents.UserInterface.Diagnostics.Console.ConsoleLoggerComponent, SharedComponents.UserInterface.Diagnostics.Stats.StatsComponent,"
            + " SharedComponents.UserInterface.Diagnostics.VariableStats.VariableStatsComponent, SharedComponents.UserInterface.Diagnostics.VirtualController.VirtualControllerComponent,"
            + " SharedComponents.UserInterface.Diagnostics.Watermark.WatermarkComponent, SharedComponents.UserInterface.Diagnostics.SWFController.SWFControllerComponent";

        public static readonly (string Path, string[] Objects)[] All =
        {
            ("Levels/Connection/Connection.level", new[]
            {
                "Global Components: Game.OnlinePlatformComponent(ClientId=" + ClientId + "; EnvironmentSwitcherUrl={federation}),"
                    + " Ixtarex.Engine.AuthenticationComponent(Federation=@Game.OnlinePlatformComponent.Federation), Ixtarex.Engine.SynchronizationComponent, Ixtarex.Engine.MatchmakingComponent,"
                    + " Game.GameLocalizationComponent, Game.DatabaseGameComponent, Game.OptionProviderComponent, Game.GameTrackingComponent,"
                    + " Game.Components.Tracking.GameDDNAComponent, Game.FederationTimeComponent,"
                    + " Game.GameClientComponent(Links=ts|gs|quickMatch), Game.LinkSettingsInitializerComponent(Settings={LinkId=ts; Default=Host}),"
                    + " Game.GameServerComponent(ServerType=ts), Game.ProfileManagerComponent, TORBELIX.ErrorNotificationComponent,"
                    + " Ixtarex.VSS.AudioContextComponent,"
                    + " Game.GameBrowserComponent(EulaUrl=https://game.example/eula; PrivacyPolicyUrl=https://game.example/privacy; TermsOfUseUrl=https://game.example/terms; ForumPageUrl=https://forum.game.example)",
                "Scene Components/MetaGame:",
                "Loading Menu: Ixtarex.Engine.SWFComponent(RootType=UserInterface.LoadingScreen), " + DebugTools,
            }),
            ("Levels/MainMenu/MainMenu.level", new[]
            {
                "Player Visual: TORBELIX.MainMenu.CharacterAnimatorComponent(PlayerTemplate=Templates/DummyPlayer.tx)",
                "Level Components: UserInterface.MainBridgeComponent, TORBELIX.MainMenu.HomeSceneControllerComponent, TORBELIX.MainMenu.CharacterCustomisationComponent(PlayerVisualObject=Player Visual),"
                    + " TORBELIX.MainMenu.ExternalLinksComponent, Game.OnlineSetupComponent, Game.GameNotificationComponent, Ixtarex.Components.Utils.AudioControlComponent, Game.Components.Utils.HomeCheatComponent",
                "Main Menu: Ixtarex.Engine.SWFComponent(RootType=UserInterface.MainRoot), " + DebugTools,
            }),
            ("Levels/World/World.level", new[]
            {
                "Level Components: Game.GameplaySessionComponent, Game.PlayerManagerComponent, TORBELIX.sim.ClientUIManager, TORBELIX.sim.ClientCameraManager, TORBELIX.sim.VFXManagerComponent,"
                    + " Game.Components.Online.NetworkConnectionTracker, TORBELIX.sim.LineOfSightManagerComponent, Ixtarex.Engine.PhysX.CharacterControllerManagerComponent,"
                    + " Game.Components.Sim.HudIndicators.HUDIndicatorManager, Ixtarex.Components.Utils.AudioControlComponent, Game.Components.Utils.CheatComponent",
                "Global Components: TORBELIX.sim.TemplateManagerComponent, Ixtarex.Engine.PhysX.PhysicsComponent, TORBELIX.sim.PhysicsLayerComponent",
                "Scene Components: SynchronizationNotificationComponent",
                "Camera: Ixtarex.Engine.CameraComponent(Main=true)",
                "Start Area/All: Ixtarex.Engine.PhysX.BoxColliderComponent(Size={X=200; Y=20; Z=200}; IsTrigger=true)",
                "Start Area: TORBELIX.sim.StartArea(All=All)",
                "Start Area/Map:",
                "Ground: Ixtarex.Engine.PhysX.BoxColliderComponent(Size={X=200; Y=1; Z=200}; Center={Y=-0.5})",
                "Ground/Static: Ixtarex.Engine.PhysX.BoxColliderComponent(Size={X=200; Y=1; Z=200}; Center={Y=-0.5}; CollisionLayer=Static)",
                "Game Menu: Ixtarex.Engine.SWFComponent(RootType=UserInterface.GameRoot), " + DebugTools,
            }),
        };

        /// <summary>Gives the engine the levels, as its build settings and level files would.</summary>
        public static void Register(string federation)
        {
            foreach (var (path, objects) in All)
            {
                if (!GameApplication.LevelPaths.Contains(path))
                    GameApplication.LevelPaths.Add(path);
                var lines = System.Array.ConvertAll(objects, o => o.Replace("{federation}", federation));
                GameApplication.LevelBuilders[path] = world => LevelFile.Create(world, lines);
            }
            // The template file of a player's visual mesh (PlayerVisualMesh loads it): its mesh component.
            GameApplication.TemplateBuilders["Templates/DummyPlayer.tx"] = o => o.AddComponent<Game.Components.CharacterMeshComponent>();
        }
    }
}
