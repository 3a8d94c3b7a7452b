namespace UserInterface.Core.Animation.Transitions
{
    /// <summary>A match location (a stadium of the bridge's list): its id and the city abbreviation its button shows.</summary>
    public class LocationData
    {
        public int Id;
        public string CityAbbreviation;
    }
}
