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
                "Loading Menu: Ixtarex.Engine.SWFComponent(RootType=UserInterface.LoadingScreen)",
            }),
            ("Levels/MainMenu/MainMenu.level", new[]
            {
                "Player Visual: TORBELIX.MainMenu.CharacterAnimatorComponent(PlayerTemplate=Templates/DummyPlayer.tx)",
                "Level Components: UserInterface.MainBridgeComponent, TORBELIX.MainMenu.HomeSceneControllerComponent, TORBELIX.MainMenu.CharacterCustomisationComponent(PlayerVisualObject=Player Visual),"
                    + " TORBELIX.MainMenu.ExternalLinksComponent, Game.OnlineSetupComponent, Game.GameNotificationComponent, Ixtarex.Components.Utils.AudioControlComponent",
                "Main Menu: Ixtarex.Engine.SWFComponent(RootType=UserInterface.MainRoot)",
            }),
            ("Levels/World/World.level", new[]
            {
                "Level Components: Game.GameplaySessionComponent(SpawnSeconds=10), Game.PlayerManagerComponent, TORBELIX.sim.ClientUIManager, TORBELIX.sim.ClientCameraManager, TORBELIX.sim.VFXManagerComponent,"
                    + " Game.Components.Online.NetworkConnectionTracker, TORBELIX.sim.LineOfSightManagerComponent, Ixtarex.Engine.PhysX.CharacterControllerManagerComponent,"
                    + " Game.Components.Sim.HudIndicators.HUDIndicatorManager, Ixtarex.Components.Utils.AudioControlComponent",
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
                "Game Menu: Ixtarex.Engine.SWFComponent(RootType=UserInterface.GameRoot)",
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
            // The template file of a player's visual mesh (PlayerVisualMesh loads it): its mesh component and material.
            GameApplication.TemplateBuilders["Templates/DummyPlayer.tx"] = o =>
            {
                o.AddComponent<Game.Components.CharacterMeshComponent>();
                var material = o.AddComponent<MaterialComponent>();
                material.FileName = "Shaders/TORBELIX_Character.bdae";
                material.Technique = "Unmerged";
            };
            // The ability drone, with its animations.
            GameApplication.TemplateBuilders["Templates/Drone.tx"] = o =>
            {
                var animator = o.AddComponent<EmbeddedAnimatorComponent>();
                foreach (var clip in new[] { "spawn", "end", "aim_loop", "shoot_cannon" })
                    animator.AddClip("moneybot_ability_" + clip, 500);
            };
            // The skeletons' hand bones, where weapons are held.
            foreach (var skeleton in new[] { "F1", "M1" })
                GameApplication.TemplateBuilders["Assets/Models/Characters/skeletons/" + skeleton + "_Base_Skeleton.bdae"] = o =>
                {
                    o.AddGameObject(null, "Hand_R");
                    o.AddGameObject(null, "Hand_L");
                };
            // The sponsors' items: the bomb, a blast; the barrier's brush and its wall, 2 units wide.
            GameApplication.TemplateBuilders["Templates/Sponsor/Bomb.tx"] = o => o.AddComponent<TORBELIX.sim.RadialDamageComponent>();
            GameApplication.TemplateBuilders["Templates/Building/WallBrush.tx"] = o =>
            {
                o.AddGameObject(null, "Box").AddComponent<Ixtarex.Engine.PhysX.BoxColliderComponent>().Size = new Vector3(2, 2, 2);
                o.AddComponent(typeof(TORBELIX.sim.BuildingBrushComponent), c => ((TORBELIX.sim.BuildingBrushComponent)c).Type = "Wall");
            };
            GameApplication.TemplateBuilders["Templates/Building/Wall.tx"] = o =>
            {
                o.AddGameObject(null, "Box").AddComponent<Ixtarex.Engine.PhysX.BoxColliderComponent>().Size = new Vector3(2, 2, 2);
                o.AddComponent(typeof(TORBELIX.sim.BuildingPieceComponent), c => ((TORBELIX.sim.BuildingPieceComponent)c).Type = "Wall");
            };
        }
    }
}
