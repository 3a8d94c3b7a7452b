/*
 * Declares a component registered through ComponentAttribute under the name "ReactionShotTrigger"
 * and configured with a list of AthleteVisuals and a template file path. It also holds a
 * GameObject, a ReactionShotComponent, an onCompleted callback of its own ReactionShotEvent type
 * and a string-to-object property bag. Stop is public and marked [Verb], and
 * OnMatchControllerPreUpdate has the (GameEvent, SharedObjectId, GameEventArgs) handler signature.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.VSSFramework;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace Game
{
    [ComponentAttribute("ReactionShotTrigger", true)]
    public class ReactionShotTrigger : Component, IFastAccess
    {
        private List<AthleteVisual> m_athleteVisuals;
        private string m_reactionTemplate;
        private GameObject reactionObject;
        private ReactionShotComponent reactionShot;
        /// <summary>
        /// A const, so the string is fixed at compile time and copied into each place that uses it.
        /// </summary>
        private const string warningCategory = "AthleteVisual";
        /// <summary>
        /// Typed as ReactionShotEvent, so each handler receives the ReactionShotTrigger instance
        /// and can tell which of several triggers invoked it.
        /// </summary>
        private ReactionShotTrigger.ReactionShotEvent onCompleted;
        /// <summary>
        /// Values are typed as object, so readers must cast them back; keys use the default string
        /// comparer, which is case-sensitive.
        /// </summary>
        private Dictionary<string, object> m_customProperties;
        private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
        /// <summary>
        /// Three delegate shapes are declared here: one with no arguments, one taking the trigger
        /// itself and one taking a float deltaTime.
        /// </summary>
        public delegate void ReactionShotEnter();
        public delegate void ReactionShotEvent(ReactionShotTrigger trigger);
        public delegate void ReactionShotUpdate(float deltaTime);
        public List<AthleteVisual> AthleteVisuals
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// The FileName attribute tags this value with the label "Template", the pattern "*.tx" and
        /// MustExist = true.
        /// </summary>
        [FileName("Template", "*.tx", MustExist = true)]
        public string ReactionTemplate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Verb]
        public void Stop()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMatchControllerPreUpdate(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReactionShotTrigger()
        {
        }

        /// <summary>
        /// Explicit interface implementation, so it can be called only through an IFastAccess
        /// reference, alongside the static __FastAccessMap that all instances of this component
        /// share.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
