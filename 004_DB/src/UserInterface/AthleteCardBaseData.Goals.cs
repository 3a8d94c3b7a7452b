namespace UserInterface
{
    public partial struct AthleteCardBaseData
    {
        /// <summary>The athlete configuration the card was built from (GetDataWithConfigDefinition).</summary>
        public Game.AthleteConfigDefinition configRef;
    }
}
