namespace UserInterface.Core.Navigation
{
    /// <summary>An athlete or ghost to be shown in a menu: the clip it is loaded into and its model.</summary>
    public class AthleteInLoadingScreen
    {
        public object placeholder;

        public int modelId;
    }
}
