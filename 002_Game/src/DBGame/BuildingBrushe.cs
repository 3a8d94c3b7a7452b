namespace DBGame
{
    /// <summary>A row of the database table m_buildingBrushes.</summary>
    public class BuildingBrushe
    {
        /// <summary>The row's index in m_buildingBrushes; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public BuildingPiece.ID m_name;
        public string m_brushTemplate;
    }
}
