namespace Game
{
    /// <summary>
    /// A perk's active flag, kept separately for the local user and the opponent, so changing one
    /// side leaves the other as it was.
    /// </summary>
    public class PerkState
    {
        /// <summary>
        /// Applies a given perk state to local/opponent depending on local user.
        /// </summary>
        /// <param name="active"></param>
        /// <param name="localUser"></param>
        public void ChangeState(bool active, bool localUser)
        {
            if (localUser)
            {
                activeLocal = active;
            }
            else
            {
                activeOpponent = active;
            }
        }

        private bool activeLocal;
        private bool activeOpponent;
    }
}
