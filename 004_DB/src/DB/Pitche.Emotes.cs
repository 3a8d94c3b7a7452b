using System;
using System.Collections.Generic;
using System.Linq;
using UserInterface;

namespace DB
{
    /// <summary>The pitches as the emote selector reads them, with the bat types that answer each.</summary>
    public partial class Pitche
    {
        /// <summary>The pitches of the loaded database (none before one is loaded).</summary>
        public static IEnumerable<Pitche> Types
        {
            get { return Database.Instance?.m_pitches ?? Enumerable.Empty<Pitche>(); }
        }

        /// <summary>The bat types that answer the pitch: no table ties a pitch to some of them, so every one.</summary>
        public IEnumerable<GameBridgeComponent.BatType> CorrespondingBatTypes
        {
            get { return (GameBridgeComponent.BatType[])Enum.GetValues(typeof(GameBridgeComponent.BatType)); }
        }
    }
}
