/*
 * Reached through static getInstance; its single request is RequestShowLastInterstitialState.
 */
namespace UserInterface.Menus.Options
{
    public class BackBridge
    {
        public void RequestShowLastInterstitialState()
        {
        }

        public static UserInterface.Menus.Options.BackBridge getInstance()
        {
            return default;
        }
    }
}
