namespace Game
{
    public partial class DailyLoginManagerComponent
    {
        /// <summary>Unlocks the first of the month's rewards that is still locked (none left: nothing) and asks for a save.</summary>
        private void UnlockNextReward()
        {
            DailyReward next = m_dailyRewards.Find(r => r.m_locked);
            if (next == null)
                return;
            next.m_locked = false;
            m_save_required = true;
        }
    }
}
