using System;
using SharedComponents.UserInterface;

namespace UserInterface
{
    /// <summary>Where the home scene's sprites are on screen, so that the home menu lays its buttons over them.</summary>
    public partial class MainBridgeComponent
    {
        public event Action SpriteProjectionsRequested;
        public event Action<string, SpriteProjectorComponent.Projection> SpriteProjectionProvided;

        public void RequestSpriteProjections() => SpriteProjectionsRequested?.Invoke();

        public void ProvideSpriteProjection(string name, SpriteProjectorComponent.Projection projection) => SpriteProjectionProvided?.Invoke(name, projection);
    }
}
