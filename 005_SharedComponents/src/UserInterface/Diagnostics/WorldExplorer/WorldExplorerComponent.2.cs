using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.Math;

namespace SharedComponents.UserInterface.Diagnostics.WorldExplorer
{
    /// <summary>
    /// Debug component that pushes the WorldExplorer menu onto the shared debug menu stack for
    /// TargetGameObject.
    /// </summary>
    [Component("Debug/DebugMenu", dependency:false)]
    public class WorldExplorerComponent : DebugComponent
    {
        public GameObject TargetGameObject { get; set; }

        public WorldExplorerComponent()
        {
            ToggleKey = Key.D;
            ToggleTapSequence = "0244";
        }

        /// <summary>
        /// Visible only while a WorldExplorer is on top of the shared menu stack, so another menu
        /// pushed above it counts as hidden.
        /// </summary>
        public override bool Visible => DebugComponent.MenuStack?.Top?.GetType() == typeof(WorldExplorer);

        /// <summary>
        /// Removes the explorer after the base stop, unlike StatsComponent, which removes before
        /// it.
        /// </summary>
        public override void OnStop()
        {
            base.OnStop();
            WorldExplorer.Remove();
        }

        protected override void SetVisibility(bool value)
        {
            if (value)
            {
                WorldExplorer.AddTo(SwfComponent, DebugComponent.MenuStack, TargetGameObject);
            }
            else
            {
                WorldExplorer.Remove();
            }
        }

    }
}
