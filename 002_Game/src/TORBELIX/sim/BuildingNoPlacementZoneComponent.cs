/*
 * Box collider that moves itself onto the building collision layer when created;
 * KeepInHeadlessMode is set to false.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using Game;

namespace TORBELIX.sim
{
    [KeepInHeadlessMode(false)]
    [Component("BuildingMode/NoPlacementZone")]
    public class BuildingNoPlacementZoneComponent : BoxColliderComponent
    {
        protected override void OnCreate()
        {
            base.OnCreate();
            CollisionLayer = CollisionLayersUtils.BuildingLayerLayer;
        }
    }
}
