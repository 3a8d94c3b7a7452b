namespace UserInterface
{
    // The names the team stats panel (006 Menus/TeamStats/TeamStatPanel) reads an entry under: its name and its value.
    public partial struct AthleteCardBaseData
    {
        public string nameLocID { get { return athleteName; } }
        public float value { get { return averageStars; } }
    }
}
