/*
 * Holds one player's ID, rating and deviation as plain values, so snapshots kept in match history
 * stay fixed when the player changes.
 */
namespace Matchmaking
{
    public class PlayerInstantSummary
    {
        public float R { get; set; }
        public float RD { get; set; }
        public int ID { get; set; }

        public PlayerInstantSummary()
        {
        }

        public PlayerInstantSummary(int ID, float R, float RD)
        {
            this.ID = ID;
            this.R = R;
            this.RD = RD;
        }
    }
}
