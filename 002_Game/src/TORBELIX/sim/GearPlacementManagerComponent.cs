/*
 * Places and dresses gear pickups through static entry points that forward to one live manager,
 * found in a static set that OnCreate and OnDestroy maintain. Position checks cast a vertical ray
 * and, on a hit, snap the point to the ground and lift it by the gear model offset. On spawn, a
 * gear without spin-and-bob is wrapped in a new parent holding the default spin-and-bob template,
 * then a base FX object and a rarity-specific pooled effect are attached.
 */
namespace TORBELIX.sim;

using System.Collections.Generic;
using System.Linq;
using DBGame;
using TORBELIX.sim.Interactables;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Game.Components.Sim;

public sealed class GearPlacementManagerComponent : Ixtarex.Engine.Component
{
    private DBGame.GlobalGearSpawnSetting gearSettings;
    private Ixtarex.Engine.ICollisionHandler physics;

    /// <summary>
    /// Shared by all worlds; with several live managers, which one Instance returns depends on the
    /// set's enumeration order.
    /// </summary>
    private static HashSet <GearPlacementManagerComponent> Instances = new HashSet<GearPlacementManagerComponent>();

    /// <summary>
    /// With no live manager the input comes back unchanged; OnSpawn below does nothing in that
    /// case.
    /// </summary>
    public static Vector3 ValidateGearPosition(Vector3 input) => GearPlacementManagerComponent.Instance?.ValidateGearPosition_impl(input) ?? input;
    public static void    OnSpawn(GameObject gameObject)      => GearPlacementManagerComponent.Instance?.OnSpawn_impl(gameObject);

    protected override void OnCreate()
    {
        base.OnCreate();

        GearPlacementManagerComponent.Instances.Add(this);

        this.physics = (Ixtarex.Engine.ICollisionHandler)this.World.GetPhysics();
        this.gearSettings = this.World.GetDatabaseGame().m_globalGearSpawnSettings;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        GearPlacementManagerComponent.Instances.Remove(this);
    }

    private Vector3 ValidateGearPosition_impl(Vector3 input)
    {
        // Without gear settings no check is made and the point is returned as given.
        if (this.gearSettings != null)
        {
            // The line runs from the maximum physics height down to twice the model offset below
            // the point; with offset 0.5 and Y 10 it ends at Y 9, and any ground or solid collider
            // on that line counts as blocked.
            var isBlocked = this.physics.CollideAnyWithLine(Line3.FromPoints(
                input.WithY(PhysicDefaults.MaxHeight),
                input.WithY(input.Y - this.gearSettings.m_gearModelOffset * 2)),
                CollisionMask.Ground | CollisionMask.Solid);

            if (isBlocked)
            {
                // On a hit the point is snapped to the ground and raised by one model offset, so
                // ground at Y 3 with offset 0.5 gives Y 3.5.
                this.physics.SnapCoordToGround(input, out input, 500, -500);
                input += Vector3.Up * this.gearSettings.m_gearModelOffset;
            }
        }

        return input;
    }

    private void OnSpawn_impl(GameObject gameObject)
    {
        GearSetupHelper.Walk(this.gearSettings, gameObject);
    }

    private static GearPlacementManagerComponent Instance => GearPlacementManagerComponent.Instances.FirstOrDefault();

    private static class GearSetupHelper
    {
        private const string gearBaseFXLabel = "BaseFX";

        public static void Walk(DBGame.GlobalGearSpawnSetting gearSettings, GameObject root)
        {
            // Only the first gear pickup component is handled, and objects without one are left
            // untouched.
            var gear = root.AllComponents.OfType<GearPickupComponent>().FirstOrDefault();
            if (gear != null)
            {
                var spinAndBob = root.AllComponents.OfType<SpinAndBobComponent>().FirstOrDefault();
                if (spinAndBob == null)
                {
                    // The gear is disabled while it is moved under the new hierarchy and enabled
                    // again once it is in place.
                    gear.Enabled = false;

                    // The new parent takes the gear's world pose and sits beside the old root
                    // under the same parent.
                    var newRoot = root.Parent.AddGameObject(null, null, gear.GameObject.WorldPosition, gear.GameObject.WorldRotation);
                    var spinAndBobObject = newRoot.AddGameObjectFromFile("Templates/Collectibles/DefaultGearSpinAndBob.tx");

                    // With zero local offset and identity rotation the gear sits exactly on the
                    // spin-and-bob object.
                    gear.GameObject.LocalPosition = Vector3.Zero;
                    gear.GameObject.LocalRotation = Quaternion.Identity;
                    gear.GameObject.Parent = spinAndBobObject;
                    gear.Enabled = true;

                    // FX are attached to the new wrapper instead of the old root.
                    root = newRoot;
                }

                SetupGearFX(gearSettings, root, gear);
            }
        }

        private static void SetupGearFX(DBGame.GlobalGearSpawnSetting gearSettings, GameObject root, GearPickupComponent gear)
        {
            // This position is used only when a BaseFX child has to be created.
            var baseFXPosition = root.WorldPosition + Vector3.Up * gearSettings.m_pickupBaseFXOffset;
            gear.BasePickup = root;

            // An existing BaseFX child is reused, so running setup again on the same root does not
            // add a second one.
            var baseFX = root.GetChildByName(gearBaseFXLabel, false);
            if (baseFX == null)
            {
                baseFX = root.AddGameObject(null, gearBaseFXLabel, baseFXPosition);
            }

            // Only Common, Rare and Epic with a non-empty FX list spawn an effect; any other
            // rarity leaves RarityFX unchanged.
            switch (gear.Rarity)
            {
                case Rarity.Common:
                    if (gearSettings.m_commonFX.Any())
                    {
                        gear.RarityFX = root.World.SpawnPooled(baseFX, gearSettings.m_commonFX, null, null, null);
                    }
                    break;
                case Rarity.Rare:
                    if (gearSettings.m_rareFX.Any())
                    {
                        gear.RarityFX = root.World.SpawnPooled(baseFX, gearSettings.m_rareFX, null, null, null);
                    }
                    break;
                case Rarity.Epic:
                    if (gearSettings.m_epicFX.Any())
                    {
                        gear.RarityFX = root.World.SpawnPooled(baseFX, gearSettings.m_epicFX, null, null, null);
                    }
                    break;
            }
        }
    }
}
