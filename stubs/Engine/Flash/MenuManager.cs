// Stand-in: the engine's menu system (an application system), as far as the arena UI asks it: when a
// menu refuses the back key it has the system tell the player that there is no going back. The device
// would show a short message; here the system counts the refusals and logs each one.
namespace Ixtarex.Engine
{
    public class MenuManager
    {
        /// <summary>How often a menu refused the back key.</summary>
        public int CannotGoBackShown { get; private set; }

        public void ShowCannotGoBack()
        {
            CannotGoBackShown++;
            EngineLog.Info("ui", "cannot go back");
        }
    }
}
