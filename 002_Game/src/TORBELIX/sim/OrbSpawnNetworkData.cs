/*
 * Network spawn payload: an orb ID stored as an int, plus spawn and end locations; Orb.Init uses
 * only SpawnLocation.
 */
namespace TORBELIX.sim
{
    using Ixtarex.Engine;

    public class OrbSpawnNetworkData
    {
        public int OrbIdForSerialisation { get; set; }
        public DBGame.Orb.ID OrbId { get => (DBGame.Orb.ID)OrbIdForSerialisation; }
        /// <summary>
        /// Each call resolves the ID again against the given database.
        /// </summary>
        public DBGame.Orb GetOrb(DBGame.Database db) => db.Get(OrbId);
        public Vector3 SpawnLocation { get; set; }
        public Vector3 EndLocation { get; set; }
    }
}
