using System.Collections.Generic;

namespace DB
{
    /// <summary>The database's game play settings: the pitches and the throw styles' release points.</summary>
    public class GamePlay
    {
        public PitchData pitchData = new PitchData();
        public List<PitchStyleReleaseInfo> pitchStyleReleaseInfo = new List<PitchStyleReleaseInfo>();
    }
}
