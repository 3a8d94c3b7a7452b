/*
 * Copies the gravity and maximum lifetime of one arc trajectory config record out of the database
 * once, when constructed.
 */
using DBGame;

namespace Game.Components.Sim
{
    public class ArcTrajectory
    {
        public readonly float Gravity;
        public readonly float MaxLifeTime;

        public ArcTrajectory(ArcTrajectoryConfig.ID id, Database db)
        {
            var config = db.Get(id);
            Gravity = config.m_gravity;
            MaxLifeTime = config.m_maxLife;
        }
    }
}
