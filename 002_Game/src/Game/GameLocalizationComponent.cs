/*
 * Registers this component as the shared LocalizationManager's localization component in worlds
 * known to be clients, and clears it on destroy; worlds whose IsServer is unset or true leave the
 * manager untouched.
 */
using Ixtarex.Engine;

namespace Game
{
	public class GameLocalizationComponent : LocalizationComponent
    {
        protected override void OnCreate()
        {
            base.OnCreate();

            if(World.IsServer.HasValue && !World.IsServer.Value)
            {
                SharedComponents.Localization.LocalizationManager.LocalizationComponent = this;
            }
        }

        protected override void OnDestroy()
        {
            if (World.IsServer.HasValue && !World.IsServer.Value)
            {
                SharedComponents.Localization.LocalizationManager.LocalizationComponent = null;
            }
            base.OnDestroy();
        }
    }
}
