/*
 * Declares a component that stores which of six bat-drop animation variants to use, settable
 * through a write-only property.
 */
using Ixtarex.Util;
using Ixtarex.Engine;

namespace Game
{
    public class BatDropAnimatorSelector : Component
    {
        /// <summary>
        /// The right-hand variants are 0 to 2 and the left-hand variants are 3 to 5, so each left
        /// value is its right counterpart plus 3, for example PostHitRegularLeft (3) and
        /// PostHitRegularRight (0).
        /// </summary>
        public enum AnimationType
        {
            PostHitRegularRight,
            PostHitBuntRight,
            DropBatRight,
            PostHitRegularLeft,
            PostHitBuntLeft,
            DropBatLeft
        }

        [VisitableProperty(Token = 33352, Level = 8)]
        public AnimationType AnimType
        {
            [VisitableMethod(Token = 33351, Level = 8)]
            set
            {
                m_animType = value;
            }
        }
        
        private AnimationType m_animType = AnimationType.PostHitRegularRight;
    }
}
