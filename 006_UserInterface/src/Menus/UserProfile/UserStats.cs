/*
 * Stat widget made of a title text field and a value text field, both found by name on the clip.
 * It accepts values as integers or as strings.
 */
namespace UserInterface.Menus.UserProfile
{
    using Ixtarex.Aspects;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Text;
    using Ixtarex.Util;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public partial class UserStats : MovieClip, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>{};

        private readonly Textfield _txtTitle;
        private readonly Textfield _txtValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserStats()
        {
            // If a named child is missing or is not a Textfield, the field stays null.
            _txtTitle = getProperty("txtStatTitle") as Textfield;
            _txtValue = getProperty("txtStatValue") as Textfield;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTitle(string value)
        {
            TextfieldUtils.setText(_txtTitle, value, 3, 12);
        }
        
        /// <summary>
        /// The integer overload converts to a string and delegates, so both overloads write the
        /// value in the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(int value)
        {
            SetValue(Convert.ToString(value));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(string value)
        {
            TextfieldUtils.setText(_txtValue, value, 3, 19);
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
