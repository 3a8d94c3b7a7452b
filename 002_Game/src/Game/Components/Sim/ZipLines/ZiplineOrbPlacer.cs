/*
 * Holds one orb placer's settings, which ZiplineModelChunk keeps at two per chunk: start and end
 * placement on a 0–100 range, an orb count, and orb type names chosen from the game database's orb
 * list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Game.Utils;
using Ixtarex.Engine;
using Ixtarex.Util;
using Component = Ixtarex.Engine.Component;

namespace Game.Components.Sim.ZipLines
{
    public class ZiplineOrbPlacer : Component
    {
        [Category("Orbs"), Range(0, 100)]
        public float startOrbPlacement { get; set; } = 0.0f;
        public int amountOfOrbs { get; set; }

        [Category("Orbs"), Choice(nameof(Orb_Types))]
        public List<string> orbTypes { get; set; }
        [Browsable(false)]
        public Dictionary<string, string> Orb_Types => Enumerable.Select(this.World.GetDatabaseGame().m_orbs, x => x.m_name).ToDictionary(x => x, x => x);

        [Category("Orbs"), Range(0, 100)]
        public float endOrbPlacement { get; set; } = 100.0f;
    }
}
