/*
 * Answers the main bridge's sprite projection requests by passing this projector's current
 * projection to the bridge under SpriteName. The subscription lasts from OnStart to OnStop.
 */
using Ixtarex.Engine;
using SharedComponents.UserInterface;
using UserInterface;
using UserInterface.Core;

namespace TORBELIX.MainMenu
{
    [Component("MainMenu/HomeSpriteProjector", false)]
    public class HomeSpriteProjectorComponent : SharedComponents.UserInterface.SpriteProjectorComponent, Ixtarex.Aspects.IFastAccess
    {
        private MainBridgeComponent _bridge;

        public string SpriteName { get; set; } = string.Empty;

        public override void OnStart()
        {
            base.OnStart();

            _bridge = this.GetBridge<MainBridgeComponent>();
            _bridge.SpriteProjectionsRequested += ProvideSpriteProjection;
        }

        public override void OnStop()
        {
            base.OnStop();

            _bridge.SpriteProjectionsRequested -= ProvideSpriteProjection;
            _bridge = null;
        }

        private void ProvideSpriteProjection()
        {
            // The projection is read fresh on each request rather than cached, so it matches the
            // object at the moment of the request.
            var projection = GetProjection();
            _bridge?.ProvideSpriteProjection(SpriteName, projection);
        }
    }
}
