namespace DBGame
{
    /// <summary>The single settings row m_globalPlayerOffsets of the database.</summary>
    public class GlobalPlayerOffset
    {
        public Vector.ID m_focalPoint;
        public Vector.ID m_healthBarOffset;
    }
}
