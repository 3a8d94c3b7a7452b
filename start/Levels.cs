// What the engine's level files would hold (scenes are not written): by level path, in the engine's
// level order, each object the code looks up or needs, with its components (type full names) and the
// values the level sets on them, as the engine stand-in reads them (stubs/Engine/Core/LevelFile.cs).
// {federation} stands for the address of the federation stand-in's environment switcher.
using Ixtarex.Engine;

namespace Start
{
    /// <summary>
    /// Holds each level's object lines and the template builders, and hands both to the engine
    /// through Register. Each line names an object, with "/" separating path parts, then a
    /// comma-separated component list. A component's values sit in brackets as Name=Value pairs
    /// split by "; ", with "|" between list items and braces around nested values. ChestClips,
    /// DebugTools and Errors are spliced into several lines, so changing one changes every level
    /// that uses it.
    /// </summary>
    public static class Levels
    {
        /// <summary>The game's client id on the online platform.</summary>
        public const string ClientId = "1234:56789:1.0.0:android:googleplay";

        /// <summary>A home chest's clips (its model's animation is missing art: each clip a placeholder second).</summary>
        private const string ChestClips = "Clips=chest_exit_p00:1000|chest_exit_p01:1000|chest_drop_enter:1000|chest_docking_01:1000|chest_sit_01:1000|chest_sit_02:1000"
            + "|chest_sit_03:1000|chest_opening:1000|chest_new:1000|chest_select:1000";
        /// <summary>The debug tools (005 Diagnostics) on each SWF root's top object, where DebugComponent looks for them.</summary>
        private const string DebugTools = "SharedComponents.UserInterface.Diagnostics.WorldExplorer.WorldExplorerComponent, SharedComponents.UserInterface.Diagnostics.ControlPanel.ControlPanelComponent,"
            + " SharedComponents.UserInterface.Diagnostics.Console.ConsoleLoggerComponent, SharedComponents.UserInterface.Diagnostics.Stats.StatsComponent,"
            + " SharedComponents.UserInterface.Diagnostics.VariableStats.VariableStatsComponent, SharedComponents.UserInterface.Diagnostics.VirtualController.VirtualControllerComponent,"
            + " SharedComponents.UserInterface.Diagnostics.Watermark.WatermarkComponent, SharedComponents.UserInterface.Diagnostics.SWFController.SWFControllerComponent";
        /// <summary>The error popups on each level, where ErrorNotificationComponent finds the level's bridge that the level's UI
        /// root shows popups from (its queue is static: an error outlives its level).</summary>
        private const string Errors = "Level Components: TORBELIX.ErrorNotificationComponent";

        /// <summary>
        /// Register walks this array in order, so on an empty LevelPaths the engine's order becomes
        /// Connection, MainMenu, World. Each level's lines reach LevelFile.Create in the order
        /// written. Values that fit together: the start area's 80×20×80 box, at the collider's
        /// default Center of 0, spans −40 to 40 on X and Z, matching LevelMapBounds. The ground's
        /// height-1 box centred at Y −0.5 spans Y −1 to 0. The zip line's chunkLength of 15.149
        /// equals √26 ≈ 5.099 plus √101 ≈ 10.050, the same either way.
        /// </summary>
        public static readonly (string Path, string[] Objects)[] All =
        {
            ("Levels/Connection/Connection.level", new[]
            {
                "Global Components: Game.OnlinePlatformComponent(ClientId=" + ClientId + "; EnvironmentSwitcherUrl={federation}),"
                    + " Ixtarex.Engine.AuthenticationComponent(Federation=@Game.OnlinePlatformComponent.Federation), Ixtarex.Engine.SynchronizationComponent, Ixtarex.Engine.MatchmakingComponent,"
                    + " Game.GameLocalizationComponent, Game.DatabaseGameComponent, Game.OptionProviderComponent, Game.GameTrackingComponent,"
                    + " Game.Components.Tracking.GameDDNAComponent, Game.FederationTimeComponent,"
                    + " Game.GameClientComponent(Links=ts|gs|quickMatch), Game.LinkSettingsInitializerComponent(Settings={LinkId=ts; Default=Host}),"
                    + " Game.GameServerComponent(ServerType=ts), Game.ProfileManagerComponent, Game.AchievementsComponent(DatabasePath=Design/MCVS_Gameplay.xlsx; Table=Achievements),"
                    + " Ixtarex.VSS.AudioContextComponent, Ixtarex.VSS.AudioGlobalActorComponent, Ixtarex.Components.Utils.BgmMusicManager,"
                    + " Game.GameBrowserComponent(EulaUrl=https://game.example/eula; PrivacyPolicyUrl=https://game.example/privacy; TermsOfUseUrl=https://game.example/terms; ForumPageUrl=https://forum.game.example)",
                "Global Components/CRM: Game.CrmManager(UserComponentTypes=Game.GameCRMComponent|Game.GameTimeLimitedEventsComponent|Game.SocialComponent|Game.AdsComponent|Game.IapStoreComponent)",
                "Global Components/Messaging: Game.MessagingManager(UserComponentTypes=Game.MessagingSessionComponent)",
                "Global Components/Clan: Game.ClanManager(UserComponentTypes=Game.ClanComponent)",
                "Global Components/Anti-Cheat: Ixtarex.Engine.AntiCheatManagerComponent",
                "Scene Components/MetaGame: Game.InboxComponent, Game.GameAdsManagerComponent, Game.CurrenciesComponent, Game.MetagameComponent",
                "Loading Menu: Ixtarex.Engine.SWFComponent(RootType=UserInterface.LoadingScreen), " + DebugTools,
                Errors,
            }),
            ("Levels/MainMenu/MainMenu.level", new[]
            {
                "Player Visual: TORBELIX.MainMenu.CharacterAnimatorComponent(PlayerTemplate=Templates/DummyPlayer.tx)",
                "Level Components: UserInterface.MainBridgeComponent, TORBELIX.MainMenu.HomeSceneControllerComponent, TORBELIX.MainMenu.CharacterCustomisationComponent(PlayerVisualObject=Player Visual),"
                    + " TORBELIX.MainMenu.ExternalLinksComponent, Game.OnlineSetupComponent, Game.GameNotificationComponent, Ixtarex.Components.Utils.AudioControlComponent, Game.Components.Utils.HomeCheatComponent",
                "Portal: Ixtarex.Engine.EmbeddedAnimatorComponent(Clips=portal_opening:1000|portal_closing:1000|portal_closed_state:1000), TORBELIX.MainMenu.PortalAnimatorComponent(Animator=Portal)",
                "Money Bot: Ixtarex.Engine.EmbeddedAnimatorComponent(Clips=moneybot_idle_01:1000|moneybot_jostle_01:1000|moneybot_spin_01:1000|moneybot_spin_02:1000|moneybot_reaction_chestdrop:1000"
                    + "|moneybot_scrutinise_chest:1000|moneybot_scrutinise_character:1000|moneybot_portal_exit_01:1000|moneybot_portal_exit_02:1000|moneybot_startle_01:1000),"
                    + " TORBELIX.MainMenu.MoneyBotAnimatorComponent(Animator=Money Bot)",
                "Map: Ixtarex.Engine.EmbeddedAnimatorComponent(Clips=map_opening:1000|map_closing:1000|map_closed_state:1000), TORBELIX.MainMenu.MapAnimatorComponent(Animator=Map)",
                "Chest0/Chest0 Standard:",
                "Chest0/Chest0 Winner:",
                "Chest0/Chest0 Coins:",
                "Chest0/Chest0 Winner Coins:",
                "Chest0: Ixtarex.Engine.EmbeddedAnimatorComponent(" + ChestClips + "), TORBELIX.MainMenu.ChestAnimatorComponent(Index=0; Animator=Chest0; WinnerAnimator=Chest0;"
                    + " CoinAnimation=Chest0 Coins; WinnerCoinAnimation=Chest0 Winner Coins; Winner=Chest0 Winner; Standard=Chest0 Standard)",
                "Chest1/Chest1 Standard:",
                "Chest1/Chest1 Winner:",
                "Chest1/Chest1 Coins:",
                "Chest1/Chest1 Winner Coins:",
                "Chest1: Ixtarex.Engine.EmbeddedAnimatorComponent(" + ChestClips + "), TORBELIX.MainMenu.ChestAnimatorComponent(Index=1; Animator=Chest1; WinnerAnimator=Chest1;"
                    + " CoinAnimation=Chest1 Coins; WinnerCoinAnimation=Chest1 Winner Coins; Winner=Chest1 Winner; Standard=Chest1 Standard)",
                "Chest2/Chest2 Standard:",
                "Chest2/Chest2 Winner:",
                "Chest2/Chest2 Coins:",
                "Chest2/Chest2 Winner Coins:",
                "Chest2: Ixtarex.Engine.EmbeddedAnimatorComponent(" + ChestClips + "), TORBELIX.MainMenu.ChestAnimatorComponent(Index=2; Animator=Chest2; WinnerAnimator=Chest2;"
                    + " CoinAnimation=Chest2 Coins; WinnerCoinAnimation=Chest2 Winner Coins; Winner=Chest2 Winner; Standard=Chest2 Standard)",
                "Chest3/Chest3 Standard:",
                "Chest3/Chest3 Winner:",
                "Chest3/Chest3 Coins:",
                "Chest3/Chest3 Winner Coins:",
                "Chest3: Ixtarex.Engine.EmbeddedAnimatorComponent(" + ChestClips + "), TORBELIX.MainMenu.ChestAnimatorComponent(Index=3; Animator=Chest3; WinnerAnimator=Chest3;"
                    + " CoinAnimation=Chest3 Coins; WinnerCoinAnimation=Chest3 Winner Coins; Winner=Chest3 Winner; Standard=Chest3 Standard)",
                // The chests in a row before the camera; the home menu's chest buttons stand over them (their projections).
                "Chest0: Ixtarex.Engine.GameObject(LocalPosition={X=-3}), TORBELIX.MainMenu.HomeSpriteProjectorComponent(SpriteName=btnChest0)",
                "Chest1: Ixtarex.Engine.GameObject(LocalPosition={X=-1}), TORBELIX.MainMenu.HomeSpriteProjectorComponent(SpriteName=btnChest1)",
                "Chest2: Ixtarex.Engine.GameObject(LocalPosition={X=1}), TORBELIX.MainMenu.HomeSpriteProjectorComponent(SpriteName=btnChest2)",
                "Chest3: Ixtarex.Engine.GameObject(LocalPosition={X=3}), TORBELIX.MainMenu.HomeSpriteProjectorComponent(SpriteName=btnChest3)",
                "Camera: Ixtarex.Engine.GameObject(LocalPosition={Y=1.5; Z=-8}), Ixtarex.Engine.CameraComponent(Main=true)",
                "Level Components: Ixtarex.Engine.SWFComponent(RootType=UserInterface.MainRoot), " + DebugTools,
                Errors,
            }),
            ("Levels/World/World.level", new[]
            {
                "Level Components: Game.GameplaySessionComponent(SpawnSeconds=10), Game.PlayerManagerComponent, TORBELIX.sim.ClientUIManager, TORBELIX.sim.ClientCameraManager, TORBELIX.sim.VFXManagerComponent,"
                    + " Game.Components.Online.NetworkConnectionTracker, TORBELIX.sim.LineOfSightManagerComponent, Ixtarex.Engine.PhysX.CharacterControllerManagerComponent,"
                    + " Game.Components.Sim.HudIndicators.HUDIndicatorManager, Ixtarex.Components.Utils.AudioControlComponent, Game.Components.Utils.CheatComponent",
                "Global Components: TORBELIX.sim.TemplateManagerComponent, Ixtarex.Engine.PhysX.PhysicsComponent, TORBELIX.sim.PhysicsLayerComponent",
                "Level Components: UserInterface.GameBridgeComponent, Game.Components.Sim.LevelConfigComponent(Achiever=1; Killer=1; Noob=2; Scavenger=1; NoobBeginner=5;"
                    + " LevelMapBounds={MinEdge={X=-40; Z=-40}; MaxEdge={X=40; Y=10; Z=40}}), TORBELIX.sim.BotManagerComponent, Game.Components.Sim.LevelMetadata(MapBounds={MinEdge={X=-40; Z=-40}; MaxEdge={X=40; Y=10; Z=40}}),"
                    + " Ixtarex.Recast.NavMeshComponent(UseTiles=true; BakedPolygon={X=-40; Z=-40}|{X=40; Z=-40}|{X=40; Z=40}|{X=-40; Z=40}), Ixtarex.Recast.NavQueryComponent,"
                    + " TORBELIX.sim.Interactables.InteractableManagerComponent, TORBELIX.sim.GearPlacementManagerComponent, TORBELIX.sim.OrbManagerLevelComponent, TORBELIX.sim.BuildingManagerComponent,"
                    + " TORBELIX.sim.SponsorActionManagerComponent, TORBELIX.sim.GhostActionSimulatorComponent, Game.Components.Sim.CharacterAimIndicatorManager, TORBELIX.sim.DamageMarkersManager,"
                    + " Game.Components.Sim.HealthBarManager",
                "Scene Components: SynchronizationNotificationComponent",
                "Camera: Ixtarex.Engine.CameraComponent(Main=true)",
                "Start Area/All: Ixtarex.Engine.PhysX.BoxColliderComponent(Size={X=80; Y=20; Z=80}; IsTrigger=true)",
                "Start Area: TORBELIX.sim.StartArea(All=All)",
                "Start Area/Map:",
                "Pickups:",
                "Pickups/Pistol: Ixtarex.Engine.GameObject(LocalPosition={X=-8; Z=4}), TORBELIX.sim.GearSpawnerComponent(PickupType=Weapon; Item=Pistol001)",
                "Pickups/SMG: Ixtarex.Engine.GameObject(LocalPosition={X=10; Z=-6}), TORBELIX.sim.GearSpawnerComponent(PickupType=Weapon; Item=SMG001)",
                "Pickups/Pistol 2: Ixtarex.Engine.GameObject(LocalPosition={X=4; Z=14}), TORBELIX.sim.GearSpawnerComponent(PickupType=Weapon; Item=Pistol002)",
                "Pickups/Medkit: Ixtarex.Engine.GameObject(LocalPosition={X=-12; Z=-12}), TORBELIX.sim.GearSpawnerComponent(PickupType=Consumable; Item=Medkit001)",
                "Orbs: TORBELIX.sim.OrbPlacementComponent(Orbs={HealthOrb={X=3; Z=3}|{X=-15; Z=6}|{X=12; Z=12}; DamageOrb={X=-4; Z=-9}|{X=16; Z=-14}; AgilityOrb={X=-18; Z=-18}|{X=8; Z=20}})",
                "Hazard Area: TORBELIX.sim.HazardAreaComponent",
                "Hazard End: Ixtarex.Engine.GameObject(LocalPosition={X=4; Z=2}), TORBELIX.sim.HazardEndLocationComponent",
                "Zip Line Piece: Game.Components.Sim.ZipLines.ZiplineModelChunk(pointPath={X=5; Y=6; Z=-20}|{X=10; Y=5; Z=-20}|{X=20; Y=4; Z=-20};"
                    + " pointPathBackwards={X=20; Y=4; Z=-20}|{X=10; Y=5; Z=-20}|{X=5; Y=6; Z=-20}; chunkLength=15.149; chunkTime=3.030; chunkLengthBackwards=15.149; chunkTimeBackwards=3.030)",
                "Zip Line: Game.Components.Sim.ZipLines.ZiplinePath(modelChunks=Zip Line Piece; PathForwardTraverseTime=3.030; PathBackwardTraverseTime=3.030)",
                "Zip Line Start: Ixtarex.Engine.GameObject(LocalPosition={X=5; Z=-20}), Game.Components.Sim.ZipLines.ZiplineStartPoint(ParentPath=Zip Line; TravelDirection=true),"
                    + " Game.Components.Sim.ZipLines.ZipLineStartTriggerVolume(TargetStartChunk=Zip Line Start; Radius=1.5)",
                "Ground: Ixtarex.Engine.PhysX.BoxColliderComponent(Size={X=200; Y=1; Z=200}; Center={Y=-0.5})",
                "Ground/Static: Ixtarex.Engine.PhysX.BoxColliderComponent(Size={X=200; Y=1; Z=200}; Center={Y=-0.5}; CollisionLayer=Static)",
                "Level Components: Game.Components.Utils.UILightingComponent",
                "Level Components: Ixtarex.Engine.SWFComponent(RootType=UserInterface.GameRoot), " + DebugTools,
                Errors,
            }),
        };

        /// <summary>Gives the engine the levels, as its build settings and level files would.</summary>
        public static void Register(string federation)
        {
            foreach (var (path, objects) in All)
            {
                // The Contains check keeps a second Register call from listing a path twice. A
                // path already present keeps its place, and new ones are appended.
                if (!GameApplication.LevelPaths.Contains(path))
                    GameApplication.LevelPaths.Add(path);
                // ConvertAll copies into a new array, leaving All untouched so Register can run
                // again with another federation value. Replace swaps every occurrence; only the
                // Connection line holding EnvironmentSwitcherUrl contains {federation}, and the
                // rest are copied unchanged.
                var lines = System.Array.ConvertAll(objects, o => o.Replace("{federation}", federation));
                // The indexer replaces any earlier builder, so the latest Register call wins.
                // lines is declared inside the loop, so each lambda keeps its own level's lines.
                // LevelFile.Create runs only when the engine builds that level into a world.
                GameApplication.LevelBuilders[path] = world => LevelFile.Create(world, lines);
            }
            // The template file of a player's visual mesh (PlayerVisualMesh loads it): its mesh component and material.
            GameApplication.TemplateBuilders["Templates/DummyPlayer.tx"] = o =>
            {
                // The mesh component comes first, then a material component whose FileName and
                // Technique are set right after it is added.
                o.AddComponent<Game.Components.CharacterMeshComponent>();
                var material = o.AddComponent<MaterialComponent>();
                material.FileName = "Shaders/TORBELIX_Character.bdae";
                material.Technique = "Unmerged";
            };
            // The ability drone, with its animations.
            GameApplication.TemplateBuilders["Templates/Drone.tx"] = o =>
            {
                var animator = o.AddComponent<EmbeddedAnimatorComponent>();
                // Adds four clips of 500 each, named moneybot_ability_spawn, moneybot_ability_end,
                // moneybot_ability_aim_loop and moneybot_ability_shoot_cannon.
                foreach (var clip in new[] { "spawn", "end", "aim_loop", "shoot_cannon" })
                    animator.AddClip("moneybot_ability_" + clip, 500);
            };
            // The skeletons' hand bones, where weapons are held.
            foreach (var skeleton in new[] { "F1", "M1" })
                GameApplication.TemplateBuilders["Assets/Models/Characters/skeletons/" + skeleton + "_Base_Skeleton.bdae"] = o =>
                {
                    // One builder is registered per skeleton key, for example
                    // Assets/Models/Characters/skeletons/F1_Base_Skeleton.bdae. The builder
                    // doesn't use skeleton, so F1 and M1 get the same two children, Hand_R and
                    // Hand_L.
                    o.AddGameObject(null, "Hand_R");
                    o.AddGameObject(null, "Hand_L");
                };
            // The sponsors' items: the bomb, a blast; the barrier's brush and its wall, 2 units wide.
            GameApplication.TemplateBuilders["Templates/Sponsor/Bomb.tx"] = o => o.AddComponent<TORBELIX.sim.RadialDamageComponent>();
            GameApplication.TemplateBuilders["Templates/Building/WallBrush.tx"] = o =>
            {
                // Size 2×2×2 differs from the collider's default (1,1,1), so the setter stores it
                // and calls OnPhysicsChanged. With Center left at 0, the box spans −1 to 1 on each
                // axis before scaling.
                o.AddGameObject(null, "Box").AddComponent<Ixtarex.Engine.PhysX.BoxColliderComponent>().Size = new Vector3(2, 2, 2);
                // The callback form of AddComponent hands the component over untyped, hence the
                // cast before Type is set to "Wall".
                o.AddComponent(typeof(TORBELIX.sim.BuildingBrushComponent), c => ((TORBELIX.sim.BuildingBrushComponent)c).Type = "Wall");
            };
            GameApplication.TemplateBuilders["Templates/Building/Wall.tx"] = o =>
            {
                // The same box as the brush, so the brush and the placed wall share one footprint.
                // Only the root's component differs: BuildingPieceComponent instead of
                // BuildingBrushComponent.
                o.AddGameObject(null, "Box").AddComponent<Ixtarex.Engine.PhysX.BoxColliderComponent>().Size = new Vector3(2, 2, 2);
                o.AddComponent(typeof(TORBELIX.sim.BuildingPieceComponent), c => ((TORBELIX.sim.BuildingPieceComponent)c).Type = "Wall");
            };
        }
    }
}
