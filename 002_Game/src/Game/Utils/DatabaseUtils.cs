/*
 * Converts a database vector to an engine Vector3 by copying its x, y and z in order.
 */
using DBGame;
using Ixtarex.Engine;

namespace Game.Utils
{
    public static class DatabaseUtils
    {
        public static Vector3 ToVector(this DBGame.Vector vector)
        {
            return new Vector3(vector.m_x, vector.m_y, vector.m_z);
        }
    }
}
