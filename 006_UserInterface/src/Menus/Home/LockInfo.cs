/*
 * Wraps the clip's "time" text field in a TextBox and exposes it through integer-token access.
 * GetFastToken turns a class-and-field key into a token tagged with how many levels up the
 * hierarchy it matched. GetFastValue and SetFastValue count that level down through base calls and
 * treat token 1 as timeBox once the level reaches zero.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Home
{
    public class LockInfo : MovieClip, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        public LockInfo() : base()
        {
            // The as cast yields null, not an exception, when "time" is not a Textfield.
            this.timeBox = new Ixtarex.Casper.Text.TextBox(base.GetChildByName("time") as Textfield, (TextBox.Format)null);
        }

        public TextBox timeBox;
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if (level != 0)
            {
                // A nonzero level targets an ancestor, so the base gets one level fewer.
                base.SetFastValue(token, level - 1, value);
                return;
            }

            switch (token)
            {
                case 1:
					timeBox = (TextBox)value;
					return;
                default:
                {
					throw new FastAccessException(token);
                }
            }
        }

        object IFastAccess.GetFastValue(int token, int level)
        {
            if (level != 0)
            {
                return base.GetFastValue(token, level - 1);
            }

            switch (token)
            {
                case 1:
					return timeBox;
                default:
                {
					throw new FastAccessException(token);
                }
            }
        }

        /// <summary>
        /// Lazy map creation runs under a type-wide lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected static int GetFastToken(FastTokenKey fastTokenKey, int level)
        {
            if (__FastAccessMap == null)
            {
                __FastAccessMap = new Dictionary<FastTokenKey, int>(1)
                {
                    [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Home.LockInfo", "timeBox")] = 1
                };
            }

            int token;
            if (!__FastAccessMap.TryGetValue(fastTokenKey, out token))
            {
                token = MovieClip.GetFastToken(fastTokenKey, level + 1);
            }
            else
            {
                // Level sits in bits 24 and up; level 1 gives 1 | (1 << 24) = 16777217.
                token |= level << 24;
            }
            return token;
        }
    }
}
