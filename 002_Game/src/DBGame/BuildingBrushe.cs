namespace DBGame
{
    /// <summary>The brush that shows where a building piece will be placed.</summary>
    public class BuildingBrushe
    {
        /// <summary>The row's index in m_buildingBrushes; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public BuildingPiece.ID m_name;
        public BuildingPiece.ID m_pieceType;
        public string m_brushTemplate;
    }
}
