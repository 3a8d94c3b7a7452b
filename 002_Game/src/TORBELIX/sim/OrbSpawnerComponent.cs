/*
 * Editor-side spawner location: holds an orb type picked from the database's orb names and colours
 * its editor node according to that type's position among those names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Game;
using Game.Components.Sim;
using DBGame;
using Ixtarex.Engine;
using Ixtarex.Engine.Collision;
using Ixtarex.Util;
using TORBELIX;
using TORBELIX.sim;
using Game.Utils;
using Ixtarex.Templates;

namespace TORBELIX.sim
{
    /// <summary>
    /// Single Responsibility: Dispense Orbs when this object is destroyed
    /// </summary>
    [Component("Game/Orb Spawner")]
    public sealed class OrbSpawnerComponent : SimLocationComponent
    {
        [Choice("Orb_Types")]
        public string OrbType
        {
            get
            {
                return orbType;
            }
            set
            {
                orbType = value;
                // The node colour depends on OrbType, so the current visual is discarded whenever
                // the type changes.
                DestroyVisual();
            }
        }
        private string orbType;

        [Browsable(false), TemplateIgnore]
        public Dictionary<string, string> Orb_Types { get { return World.GetDatabaseGame().m_orbs.Select(x => x.m_name).ToDictionary(x => x); } }

        protected override Color32 EditorNodeColour
        {
            get
            {
                string[] orbNames = World.GetDatabaseGame().m_orbs.Select(x => x.m_name).ToArray();
                const int colourOffset = 5;
                // Colours are generated for five more entries than there are orbs, and the five
                // are skipped. For example, with 3 orbs and the second selected, Generate(8) is
                // indexed at 6.
                return ColourList.Generate(colourOffset + orbNames.Length).ElementAt(colourOffset + orbNames.IndexOf(OrbType));
            }
        }
        protected override String EditorNodeTemplateString => "Templates/Editor/EditorNodeBoxGreen.tx";
    }
}
