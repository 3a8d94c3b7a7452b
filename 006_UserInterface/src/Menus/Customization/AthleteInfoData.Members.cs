using DB;

namespace UserInterface.Menus.Customization
{
    partial struct AthleteInfoData
    {
        /// <summary>The athlete the panel shows (the athlete manager's selected athlete).</summary>
        public Athlete athleteData;

        public AthleteInfoData(Athlete athleteData) : this()
        {
            this.athleteData = athleteData;
        }
    }
}
