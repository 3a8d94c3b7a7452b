/*
 * Displays a home-run best score as a title text field and a numeric text field.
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
    using static UserInterface.Core.Utils;

    public class HRBestScore : MovieClip, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>{};

        public Textfield title;
        public Textfield score;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HRBestScore()
        {
        }

        /// <summary>
        /// Writes the title with the same trailing arguments that UserStats.SetTitle uses, so both
        /// kinds of title are set alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTitle(string value)
        {
            TextfieldUtils.setText(title, value, 3, 12);
        }
        
        /// <summary>
        /// Converts the integer to its decimal string before writing it; for example, 42 is written
        /// as "42". The final argument passed to setText here is 22, compared with 12 for the
        /// title.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(int value)
        {
            TextfieldUtils.setText(score, Convert.ToString(value), 3, 22);
        }

        /// <summary>
        /// Returns at the lookup for every token, because this map has no entries.
        /// </summary>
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
