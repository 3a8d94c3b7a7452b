/*
 * The UI-side throw result, carrying the pitch id, coordinate and direction. Its outcome uses the
 * DB type of the same name, which must be written fully qualified.
 */
using DB;
using Game;

namespace UserInterface
{
    public struct PitchThrowResult
    {
        public string pitchId;
        public Coord coord;
        public DB.PitchThrowResult pitchThrowResultType;
        public PitchThrowDirection pitchThrowDirection;
    }
}
