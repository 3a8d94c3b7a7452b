/*
 * Displays the player's avatar, name and score, plus a new-high-score badge shown or hidden
 * through its visibility.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Services;
using Ixtarex.OnlinePlatform;

namespace UserInterface.Menus.HRGameOver
{
    public partial class PlayerScore : MovieClip
    {
        private readonly MovieClip _newHighScore;
        private readonly Textfield _txtUsername;
        private readonly MovieClip _avatar;
        private readonly Textfield _txtScore;
        private readonly float _txtUsernameX;
        
        public PlayerScore() : base()
        { }


        public void SetLanguage()
        {
            // Translates the badge's inner "txtNewHighScore" label.
            _newHighScore.getChildByName<Textfield>("txtNewHighScore").text = Service.Get<Language>().Get("HR_NEW_HIGH_SCORE");
        }


        public void ShowHighScore(bool show)
        {
            // Only the badge's visibility changes; its text is set by SetLanguage.
            _newHighScore.visible = show;
        }
        
        
        public void SetUsername(string value)
        {
            AnimationHelper.SetText(_txtUsername, value);
        }


        public void SetAvatar(string path)
        {
            Service.Get<IAvatarController>().SetAvatarInHolder(_avatar, path);
        }


        public void SetScore(int amount)
        {
            // The score is written as a plain number with no separators.
            AnimationHelper.SetText(_txtScore, amount.ToString());
        }
    }
}
