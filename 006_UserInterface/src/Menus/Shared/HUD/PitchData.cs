namespace UserInterface.Menus.Shared.HUD
{
    /// <summary>
    /// The pitch a pitch-type icon of the menus shows (PitchTypeStat and its subclasses): its id (a negative id: the
    /// neutral icon), the icon frame chosen from it, its name, its stamina cost and whether it can be trained. No
    /// pitch: null.
    /// </summary>
    public class PitchData
    {
        public int pitchId;
        public string pitchIconPath;
        public string pitchName;
        public int staminaCost;
        public bool trainingAvailable;
    }
}
