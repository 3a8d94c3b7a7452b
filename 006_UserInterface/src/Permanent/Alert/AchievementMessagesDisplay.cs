/*
 * Keeps achievement alerts in a first-in, first-out queue next to the one alert currently on
 * screen, as a PermanentBase element. ShowMessage is the public entry point and takes a Database,
 * a PerkTypes value, an Athlete.ID and AthleteCardBaseData. Clear is also public, and
 * ShowNextMessage is a private step.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DB;
using Ixtarex.Aspects;
using UserInterface.Permanent.Common;

namespace UserInterface.Permanent.Alert
{
    public class AchievementMessagesDisplay : PermanentBase
    {
        /// <summary>
        /// Queue&lt;T&gt; returns items in the order they were added. Readonly fixes only the
        /// reference, so the queue's contents can still change.
        /// </summary>
        private readonly Queue<AchievementAlert> _queue;
        private AchievementAlert _currentMessage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AchievementMessagesDisplay()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowMessage(Database db, PerkTypes perk, Athlete.ID athleteId, AthleteCardBaseData data)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowNextMessage(AchievementAlert sender = null)
        {
        }
    }
}
