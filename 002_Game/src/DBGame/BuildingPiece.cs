namespace DBGame
{
    /// <summary>A row of the database table m_buildingPieces.</summary>
    public class BuildingPiece
    {
        /// <summary>The row's index in m_buildingPieces; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public string m_pieceTemplate;
        public float m_hitPoints;
        public float m_timeToBuild;
    }
}
