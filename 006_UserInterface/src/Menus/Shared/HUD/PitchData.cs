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

        /// <summary>The icon data of a pitch of the pitcher's controls (an id that is no number: the neutral icon).</summary>
        public static PitchData From(UserInterface.PitchData pitch)
        {
            int id;
            return new PitchData
            {
                pitchId = int.TryParse(pitch.pitchId, out id) ? id : -1,
                pitchName = pitch.pitchScreenName,
                staminaCost = pitch.staminaCost,
            };
        }
    }
}
