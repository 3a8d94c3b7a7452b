/*
 * Declares a component that configures audio for game events. Game event names, arrays of
 * AudioInfo lists and a GameEvent-to-AudioInfo map each arrive through a write-only property. Each
 * property stores into its own private field, and LogEventActions is exposed as a verb.
 */
using System;
using System.Collections.Generic;

using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Templates;

namespace Game
{
    [Serializable]
    [KeepInHeadlessMode(false)]
    public class AudioConfig : Component
    {
        /// <summary>
        /// Browsable(false) hides this property from System.ComponentModel property grids; the same
        /// applies to the two properties below.
        /// </summary>
        [VisitableProperty(Token = 33408, Level = 8)]
        [System.ComponentModel.Browsable(false)]
        public string[] GameEvents
        {
            [VisitableMethod(Token = 33389, Level = 8)]
            set
            {
            }
        }

        [VisitableProperty(Token = 33409, Level = 8)]
        [System.ComponentModel.Browsable(false)]
        public List<AudioInfo>[] AudioInfos
        {
            [VisitableMethod(Token = 33390, Level = 8)]
            set
            {
            }
        }

        /// <summary>
        /// Keyed by GameEvent, so each event maps to one list of AudioInfo entries, and a second
        /// entry for the same key replaces or conflicts rather than adding another list.
        /// </summary>
        [VisitableProperty(Token = 33410, Level = 8)]
        [TemplateIgnore(true)]
        [System.ComponentModel.Browsable(false)]
        public Dictionary<GameEvent, List<AudioInfo>> AudioEventHandlers
        {
            [VisitableMethod(Token = 33391, Level = 8)]
            set
            {
             
            }
        }

        [VisitableMethod(Token = 33392, Level = 8)]
        public override void OnStart()
        {
        }

        [VisitableMethod(Token = 33393, Level = 8)]
        [Verb]
        public void LogEventActions()
        {
        }

        /// <summary>
        /// None of these three fields has an initializer, so each is null until its setter assigns
        /// it.
        /// </summary>
        string[] _gameEvents;
        private List<AudioInfo>[] _audioInfos;
        Dictionary<GameEvent, List<AudioInfo>> _audioEventHandlers;
    }
}
