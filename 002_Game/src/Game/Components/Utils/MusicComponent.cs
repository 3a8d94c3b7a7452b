/*
 * Asks the global audio actor to run a music type's start and end actions when the component
 * activates or deactivates, or when musicID changes. The setter runs the old type's end action
 * before it stores the new ID, then the new type's start action. Music_Types builds the name-to-ID
 * map that the Choice attribute on musicID refers to.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DBGame;
using Game.Utils;
using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Util;
using Ixtarex.VSS;

namespace Game.Components.Utils
{
    public class MusicComponent : Ixtarex.Engine.Component
    {
        [Choice("Music_Types")]
        public MusicType.ID musicID
        {
            get => _musicID;
            set
            {
                globalActor = World.GetGlobalComponent<AudioGlobalActorComponent>();
                var gameDb = World.GetDatabaseGame();
                // Read before the assignment, so this resolves the outgoing music type.
                var musicType = gameDb?.Get(musicID);
                if (musicType != null)
                {
                    globalActor?.StartAction(musicType.m_musicEnd);
                }    
                
                _musicID = value;
                
                musicType = gameDb?.Get(musicID);
                if (musicType != null)
                {
                    globalActor?.StartAction(musicType.m_musicStart);
                }
            }
        }

        [Browsable(false)]
        [TemplateIgnore(true)]
        public Dictionary<string, MusicType.ID> Music_Types
        {
            get
            {
                // Each ID is the entry's position in the database list, so the first entry is ID 0
                // and the second ID 1; ToDictionary throws if two entries share a name.
                return World.GetDatabaseGame().m_musicTypes.Select((x, i) => Pair.Create(x, i)).ToDictionary(x => x.first.m_name, y => (MusicType.ID)y.second);
            }
        }

        private AudioGlobalActorComponent globalActor;
        private MusicType.ID _musicID;

        public override void OnActivate()
        {
            base.OnActivate();
            var gameDb = World.GetDatabaseGame();
            // If there is no database, or the ID does not resolve to a type, no music action
            // starts.
            var musicType = gameDb?.Get(musicID);
            if (musicType != null)
            {
                globalActor = World.GetGlobalComponent<AudioGlobalActorComponent>();
                globalActor?.StartAction(musicType.m_musicStart);
            }
        }

        public override void OnDeactivate()
        {
            var gameDb = World.GetDatabaseGame();
            var musicType = gameDb?.Get(musicID);
            if (musicType != null)
            {
                globalActor = World.GetGlobalComponent<AudioGlobalActorComponent>();
                // The end action is requested before the base deactivation runs.
                globalActor?.StartAction(musicType.m_musicEnd);
            }
            base.OnDeactivate();
        }
    }
}
