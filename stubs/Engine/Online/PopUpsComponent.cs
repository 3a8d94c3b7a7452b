// Stand-in: the engine's native popups (system dialogs over the game). None is shown here, so
// hiding one has nothing to do.
namespace Ixtarex.Engine
{
    public class PopUpsComponent : Component
    {
        public void HidePopup()
        {
        }
    }
}
