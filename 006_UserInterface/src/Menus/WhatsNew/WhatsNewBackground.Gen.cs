/*
 * A MovieClip subclass that exposes a loader clip and keeps a private Image, with methods to set a
 * background from a string path and to remove the image.
 */
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Text;
using Game;
using Ixtarex.Casper;
using Ixtarex.Engine.Engine.Utilities;
namespace UserInterface.Menus.WhatsNew
{
    public class WhatsNewBackground:MovieClip,IFastAccess
    {
        public MovieClip loader;
        /// <summary>
        /// Private and the class is not partial, so only this type's own methods can change it.
        /// </summary>
        Image image;
        public WhatsNewBackground() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBackground(string path) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveImage() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
