/*
 * Displays a profile name and an avatar image, both taken from a UserProfileCardData through
 * SetValue.
 */
namespace UserInterface.Menus.UserProfile
{
    using Game;
    using Ixtarex.Aspects;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Text;
    using Ixtarex.Util;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using static UserInterface.Core.Utils;

    public partial class UserProfileAvatar : MovieClip, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>{};

        private readonly MovieClip _avatar;
        private readonly Textfield _txtName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserProfileAvatar()
        {
            // Order matters: _txtName is looked up inside _avatar, so the avatar clip has to be
            // resolved first.
            _avatar = getProperty("loader_mc") as MovieClip;
            _txtName = GetComponent(_avatar, "txtPrefName") as Textfield;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTitle(string value)
        {
            TextfieldUtils.setText(_txtName, value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAvatar(string path)
        {
            // Turns the stored path into an on-device avatar path before loading it as a texture
            // into the avatar clip.
            Utils.LoadTexture(_avatar, FileUtils.GetOnDeviceAvatarPath(path));
        }

        /// <summary>
        /// Applies data.teamName as the title and data.avatarPath as the avatar, in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(UserProfileCardData data)
        {
            SetTitle(data.teamName);
            SetAvatar(data.avatarPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if (!__FastAccessMap.TryGetValue(new FastTokenKey(token, ""), out int scopeLevel) || level != scopeLevel && value != null)
                return;
            switch(token)
            {
            }
        }
    }
}
