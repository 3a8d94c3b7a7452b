// Stand-in: the engine's animator of an object's embedded (baked) clips. The clips come with the
// object's model data, which is missing art here: the level gives them (Clips) or the host with AddClip
// (a name and a length). The animator keeps its current clip and time, advances the time each frame by
// TimeScale unless paused, and at a clip's end loops or stops. Nothing is drawn.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Ixtarex.Engine
{
    public class EmbeddedAnimatorComponent : Component
    {
        private readonly List<float> lengths = new List<float>();
        private int currentClip = -1;

        /// <summary>The clips by name, each with its index.</summary>
        public Dictionary<string, int> CurrentClip_Values { get; } = new Dictionary<string, int>();

        /// <summary>The clips as the level gives them, "name:lengthMs" each; added when the animator is created.</summary>
        public List<string> Clips { get; } = new List<string>();

        /// <summary>The animation file the clips come from.</summary>
        public string Animation { get; set; }

        public bool Loop { get; set; } = true;
        public float TimeScale { get; set; } = 1;
        public bool Paused { get; set; }

        /// <summary>Milliseconds into the current clip.</summary>
        public float TimeMS { get; set; }

        /// <summary>Whether the current clip is playing, ended or stopped.</summary>
        public string AnimationState { get; private set; } = "Stopped";

        /// <summary>The index of the clip playing; setting it starts that clip from its beginning.</summary>
        public int CurrentClip
        {
            get { return currentClip; }
            set
            {
                currentClip = value;
                TimeMS = 0;
                AnimationState = value >= 0 && value < lengths.Count ? "Playing" : "Stopped";
            }
        }

        /// <summary>The name of the clip playing; setting a clip's name starts that clip (an unknown name changes nothing).</summary>
        public string CurrentClipName
        {
            get { return CurrentClip_Values.FirstOrDefault(kv => kv.Value == currentClip).Key; }
            set
            {
                if (value != null && CurrentClip_Values.TryGetValue(value, out int clip))
                    CurrentClip = clip;
            }
        }

        public float CurrentClipLength
        {
            get { return GetClipLength(currentClip); }
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            foreach (var clip in Clips)
                AddClip(clip.Substring(0, clip.LastIndexOf(':')), float.Parse(clip.Substring(clip.LastIndexOf(':') + 1), CultureInfo.InvariantCulture));
        }

        /// <summary>Adds a clip of lengthMs milliseconds; returns its index.</summary>
        public int AddClip(string name, float lengthMs)
        {
            lengths.Add(lengthMs);
            return CurrentClip_Values[name] = lengths.Count - 1;
        }

        /// <summary>The clip's length in milliseconds (0 for no clip).</summary>
        public float GetClipLength(int clip)
        {
            return clip >= 0 && clip < lengths.Count ? lengths[clip] : 0;
        }

        /// <summary>Plays the current clip once from its beginning.</summary>
        public void PlayOneTime()
        {
            Loop = false;
            CurrentClip = currentClip;
        }

        public void Reset()
        {
            TimeMS = 0;
            Paused = false;
        }

        public void Kill()
        {
            AnimationState = "Stopped";
            currentClip = -1;
            TimeMS = 0;
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            if (Paused || AnimationState != "Playing" || World == null)
                return;
            TimeMS += (float)World.DeltaTime.Seconds * 1000 * TimeScale;
            var length = CurrentClipLength;
            if (TimeMS < length)
                return;
            if (Loop && length > 0)
                TimeMS %= length;
            else
            {
                TimeMS = length;
                AnimationState = "Ended";
            }
        }
    }
}
