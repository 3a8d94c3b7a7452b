/*
 * Carries a player index and a footprint ID, stored as an int for serialisation and cast back to
 * the typed ID when read.
 */
namespace TORBELIX.sim
{
    public class OrbFootprintNetworkData
    {
        public short PlayerIndex { get; set; }
        public int FootprintIDForSerialisation { get; set; }
        public DBGame.OrbFootprint.ID FootprintID { get => (DBGame.OrbFootprint.ID)FootprintIDForSerialisation; }
    }
}
