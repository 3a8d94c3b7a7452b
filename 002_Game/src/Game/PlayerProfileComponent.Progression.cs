/*
 * Adds the progression fields that record the last rewarded level, the xp progress and the xp from
 * the last win. Every setter goes through NotifySet, so each change is reported like the other
 * profile properties. SetOldLevel writes all three together and clears the won xp.
 */
using System.ComponentModel;

using Ixtarex;
using Ixtarex.Engine;
using Ixtarex.VSSFramework;
using Ixtarex.Util;
using Ixtarex.Templates;
using Ixtarex.Aspects;
using Ixtarex.OnlinePlatform;
using SharedComponents;
using Game.Base;

namespace Game
{
    public partial class PlayerProfileComponent
    {
        #region Player level
        [TemplateIgnore]
        [Description("The last rewarded player level")]
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately)]
        [DefaultValue(1)]
        [Mutable(true)]
        [Category("Progression")]
        public int OldLevel
        {
            get
            {
                return oldLevel;
            }

            set
            {
                // NotifySet stores the value and raises the property change used for sync.
                NotifySet(ref this.oldLevel, value);
            }
        }

        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, changeEveryNTimes: 10)]
        [Description("The last xp gained")]
        [Category("Progression")]
        [TemplateIgnore]
        public float OldXpProgression
        {
            get
            {
                return oldXpProgression;
            }

            set
            {
                NotifySet(ref this.oldXpProgression, value);
            }
        }

        [DefaultValue(0)]
        [Mutable(true)]
        [DirtyAttribute(DirtyAttributeMode.UpdateImmediately, changeEveryNTimes: 10)]
        [Category("Progression")]
        [Description("The last xp gained")]
        public int XpLastWon
        {
            get
            {
                return lastWonXp;
            }

            set
            {
                NotifySet(ref this.lastWonXp, value);
            }
        }
        #endregion

        #region Rewards 
        /// <summary>
        /// Starts at 1 to match the DefaultValue(1) declared on OldLevel.
        /// </summary>
        int oldLevel = 1;


        float oldXpProgression = 0;


        /// <summary>
        /// Set back to 0 each time SetOldLevel records a new level and progression.
        /// </summary>
        int lastWonXp = 0;

        #endregion
    }
}
