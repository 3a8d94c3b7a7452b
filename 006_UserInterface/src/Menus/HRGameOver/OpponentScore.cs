/*
 * Displays an opponent's avatar, name and score. SetValue replaces the avatar with the club logo
 * looked up by team id.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Services;
using Ixtarex.OnlinePlatform;

namespace UserInterface.Menus.HRGameOver
{
    public partial class OpponentScore : MovieClip
    {
        private readonly Textfield _txtUsername;
        private readonly MovieClip _avatar;
        private readonly Textfield _txtScore;
        private readonly float _txtUsernameX;

        public OpponentScore() : base()
        { }


        public void SetUsername(string value)
        {
            AnimationHelper.SetText(_txtUsername, value);
        }


        public void SetAvatar(string path)
        {
            Service.Get<IAvatarController>().SetAvatarInHolder(_avatar, path);
        }


        /// <summary>
        /// The holder is set again to the club logo, so when SetAvatar was called just before, as
        /// GameOverAnimation does, the logo is what remains.
        /// </summary>
        public void SetValue(DB.Club.ID teamId, string username)
        {
            var data = C2.Get<ClubService>().GetClubInfoDataProvider().GetPlayerData(teamId);

            SetAvatar(data.Logo);
            SetUsername(username);
        }


        public void SetScore(int amount)
        {
            // The score is written as a plain number, e.g. 12345 becomes "12345".
            AnimationHelper.SetText(_txtScore, amount.ToString());
        }
    }
}
