/*
 * Finds or lazily creates a locked child named Sim under the world root holding a
 * SimObjectManagerComponent, marking newly created objects as not saved, so repeated calls return
 * the same manager.
 */
using Ixtarex.Engine;
using Ixtarex.Templates;
using System.Linq;
using Game;

namespace TORBELIX
{
    public static class SimInstanceProviderExtension
    {
        public static SimObjectManagerComponent FindSimInstanceManager(this World world)
        {
            const string GameObjectName = "Sim";
            GameObject simHolderGo = world.Root.GetChildByName(GameObjectName);
            if ( simHolderGo == null )
            {
                simHolderGo = world.Root.AddGameObject((TObject)null, GameObjectName, null, null, CreateOptions.None, null);
                simHolderGo.Locked = true;
                simHolderGo.CanSave = false;
            }

            // If several managers exist the first is used; one is added only when none is found.
            SimObjectManagerComponent component = simHolderGo.Components.OfType<SimObjectManagerComponent>().FirstOrDefault();
            if (component == null)
            {
                component = simHolderGo.AddComponent<SimObjectManagerComponent>();
                component.CanSave = false;
            }

            return component;
        }
    }

}
