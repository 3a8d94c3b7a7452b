namespace DBGame
{
    /// <summary>A vector value that other rows refer to (offsets, rotations, colours).</summary>
    public class Vector
    {
        /// <summary>The row's index in m_vectors; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public float m_x;
        public float m_y;
        public float m_z;
    }
}
