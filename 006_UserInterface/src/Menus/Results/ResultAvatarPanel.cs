/*
 * ResultAvatarPanel is a MovieClip holding a username text field, avatar and icon clips, and a
 * float _txtUsernameX. All four are readonly, so they can be assigned only during construction.
 */
using System.Numerics;
using Ixtarex.Aspects;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents;
using Vector3df = Ixtarex.Engine.Math.Vector3df;

namespace UserInterface.Menus.Results
{
    public class ResultAvatarPanel : MovieClip, IFastAccess
    {
        private readonly Textfield _txtUsername;

        private readonly MovieClip _avatar;

        private readonly MovieClip _icon;

        private readonly float _txtUsernameX;
    }
}
