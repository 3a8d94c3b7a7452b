namespace UserInterface.Core.Animation.Transitions
{
    public class LocationData
    {
    }
}
