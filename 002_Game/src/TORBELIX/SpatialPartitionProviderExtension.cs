/*
 * Finds or lazily creates a locked SpatialPartitioner child of the world root and returns its
 * partitioning component, excluding newly created objects from saving.
 */
using Ixtarex.Engine;
using Ixtarex.Templates;
using System.Linq;
using Game;

namespace TORBELIX
{
    public static class SpatialPartitionProviderExtension
    {
        public static SpatialPartitionBaseComponent FindSpatialPartitioner(this World world)
        {
            const string GameObjectName = "SpatialPartitioner";
            GameObject simHolderGo = world.Root.GetChildByName(GameObjectName);
            if ( simHolderGo == null )
            {
                simHolderGo = world.Root.AddGameObject((TObject)null, GameObjectName, null, null, CreateOptions.None, null);
                simHolderGo.Locked = true;
                simHolderGo.CanSave = false;
            }

            // Any component deriving from the base type is accepted;
            // SpatialBucketPartioningComponent is only the default added when none exists.
            SpatialPartitionBaseComponent component = simHolderGo.Components.OfType<SpatialPartitionBaseComponent>().FirstOrDefault();
            if (component == null)
            {
                component = simHolderGo.AddComponent<SpatialBucketPartioningComponent>();
                component.CanSave = false;
            }

            return component;
        }
    }

}
