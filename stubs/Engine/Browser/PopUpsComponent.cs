// Stand-in: the engine's native popups (system dialogs over the game). None is drawn here; the
// popup shown is kept until hidden.
namespace Ixtarex.Engine
{
    public class PopUpsComponent : Component
    {
        /// <summary>The popup shown, null when none is.</summary>
        public string ShownPopup { get; protected set; }

        public void HidePopup()
        {
            ShownPopup = null;
        }
    }
}
