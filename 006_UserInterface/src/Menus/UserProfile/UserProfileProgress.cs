/*
 * Base clip for the profile progress widgets. It resolves a count text field and a level text
 * field by name, and its subclasses fill them.
 */
namespace UserInterface.Menus.UserProfile
{
    using Ixtarex.Aspects;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Text;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public partial class UserProfileProgress : MovieClip, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>{};

        /// <summary>
        /// Set once in the constructor and left protected so that subclasses write into them. If a
        /// named child is missing or is not a Textfield, the field stays null.
        /// </summary>
        protected readonly Textfield _txtCount;
        protected readonly Textfield _txtLevel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserProfileProgress()
        {
            _txtCount = getProperty("txtProfileProgressCount") as Textfield;
            _txtLevel = getProperty("txtProfileProgressLevel") as Textfield;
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
