namespace UserInterface.Menus.Options
{
    public class BackBridge
    {
        public void RequestShowLastInterstitialState()
        {
        }

        public static BackBridge getInstance()
        {
            return default;
        }
    }
}
