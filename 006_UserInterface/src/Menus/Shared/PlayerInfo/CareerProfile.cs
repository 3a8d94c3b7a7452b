namespace UserInterface.Menus.Shared.PlayerInfo
{
    /// <summary>A career profile of the saves (the home-run team select reads the selected one's user data).</summary>
    public class CareerProfile
    {
        public UserData userData;

        /// <summary>
        /// The profile's card data and the avatar's choices: the bat avatar, the bat and the mouth print by index, and
        /// whether the ball print and the mouth print are on the avatar (on while a bat / mouth print other than the
        /// first, index 0, is chosen).
        /// </summary>
        public class UserData : UserProfileCardData
        {
            public int selectedIndexBatAvatar;
            public Selection selectedBat = new Selection();
            public Selection selectedMouthPrint = new Selection();
            public bool ballPrint;
            public bool mouthPrint;

            public void AddRemoveBallPrint()
            {
                ballPrint = selectedBat.index > 0;
            }

            public void AddRemoveMouthPrint()
            {
                mouthPrint = selectedMouthPrint.index > 0;
            }

            public class Selection
            {
                public int index;
            }
        }
    }
}
