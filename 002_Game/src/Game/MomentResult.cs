/*
 * Carries what a triggered moment produces: the involved athletes, a placement, audio, objects to
 * hide, and free-form properties. Each constructor fills only what it receives, so any unset list
 * stays null, and Properties is created on the first SetProperty call.
 */
using Ixtarex.Engine;
using System.Collections.Generic;

namespace Game
{
    public class MomentResult
    {
        public List<AthleteVisual> AthletesInvolved;

        public Vector3 Position { get; private set; }
        public Quaternion Rotation { get; private set; }

        public List<AudioInfo> Audio { get; private set; }

        public List<ClientGameObject> ObjectsToHide { get; private set; }

        public Dictionary<string, object> Properties { get; protected set; }

        public MomentResult()
        {

        }

        /// <summary>
        /// A null audio leaves Audio null rather than holding an empty list.
        /// </summary>
        public MomentResult(AudioInfo audio)
        {
            if(audio != null)
                Audio = new List<AudioInfo>() { audio };
        }

        /// <summary>
        /// Stores the caller's list reference as given, including null.
        /// </summary>
        public MomentResult(List<AudioInfo> audio)
        {
            Audio = audio;
        }

        /// <summary>
        /// Sets placement, athletes, audio and objects to hide; the onComplete argument is not
        /// stored here.
        /// </summary>
        public MomentResult(List<AthleteVisual> athletesInvolved, Vector3 position, Quaternion rotation, List<AudioInfo> audio = null, List<ClientGameObject> objectsToHide = null, ReactionShotTrigger.ReactionShotEvent onComplete = null)
        {
            Position = position;
            Rotation = rotation;

            AthletesInvolved = athletesInvolved;
            Audio = audio;
            ObjectsToHide = objectsToHide;
        }

        /// <summary>
        /// Creates the dictionary on first use, and overwrites any earlier value stored under the
        /// same key.
        /// </summary>
        public void SetProperty(string key, object value)
        {
            if (Properties == null)
                Properties = new Dictionary<string, object>();

            Properties[key] = value;
        }
    }
}
