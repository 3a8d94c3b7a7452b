/*
 * Fills a small profile card: a username cut to the field's width, league and level text, a level
 * icon, a club logo frame, and a squared avatar.
 */
using System;
using Game;
using static Game.DatabaseUtils;
using Ixtarex.Casper;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.UserProfile
{
    public partial class UserProfileCardSmall : MovieClip
    {

        public TipsSmallButtonContainer buttonContainer = null;
        
        
        private readonly Textfield _username;
        private readonly Textfield _leagueName;
        private readonly MovieClip _logo;
        private readonly MovieClip _avatar;
        private readonly MovieClip _avatarBg;
        private readonly MovieClip _leagueIcon;
        private readonly Textfield _levelName;
        private readonly MovieClip _levelIcon;

        private readonly float _usernameX;

        public void SetData(UserProfileCardData data, RankInfo leagueInfo)
        {
            var usernameTxtBox = new TextBox(_username, data.Username, false, false, true);
            // The text is passed with the box width as an int and its field to
            // TextUtils.LimitStringWithDots, and the result replaces the shown username.
            usernameTxtBox.Text = TextUtils.LimitStringWithDots(usernameTxtBox.Text, (int)(usernameTxtBox.Width),usernameTxtBox.TextField,50);
            
            new TextBox(_leagueName, leagueInfo.Name);
            // The level line is the string looked up by that id, a space, then the level number.
            new TextBox(_levelName, Strings.Get(20002700u) + " " + data.Level);


            // The level icon shows only for a level above zero.
            _levelIcon.visible = data.Level > 0;
            // With player info present, logo number 3 selects frame 4; missing player info selects
            // frame 0.
            _logo.gotoAndStop(data.PlayerInfo?.ClubLogoNo + 1 ?? 0);
        }

        public void SetAvatar(string path)
        {
            // Null, empty, or the literal "undefined" leaves both avatar clips as they were.
            if(string.IsNullOrEmpty(path) || path.Equals("undefined")) return;
            
            _avatarBg.visible = false;
            _avatar.visible = true;

            // Squares the avatar to its smaller side, so 80 by 60 becomes 60 by 60.
            var min = Math.Min(_avatar.width, _avatar.height);
            _avatar.width = min;
            _avatar.height = min;
        }

        public void SetAvatarVisible(bool v)
        {
            _avatarBg.visible = v;
            _avatar.visible = v;
        }
    }
}
