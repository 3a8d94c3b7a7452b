/*
 * A MovieClip holding bunting, stealing, emotes, difficulty and tips children, a page-count text
 * field and a WhatsNewBackground. It takes a list of DB.WhatsNewPage entries through CurrentList.
 * Its public methods set it up from a Database, set language, hide all page data and show a given
 * page. They also move to the first, last, next or previous page, with CurrentPageIndex as public
 * state.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Text;
using Game;
using DB;
using Ixtarex.Engine.Engine.Utilities;
namespace UserInterface.Menus.WhatsNew
{
    public class WhatsNewPages:MovieClip,IFastAccess
    {
        /// <summary>
        /// CurrentList has only a setter (an accessor with its own modifier needs both), so no
        /// code can read it through the property.
        /// </summary>
        public List<DB.WhatsNewPage> CurrentList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        public WhatsNewBunting bunting;
        public WhatsNewStealing stealing;
        public WhatsNewEmotes emotes;
        public WhatsNewDifficulty difficulty;
        public WhatsNewTips tips;
        public Textfield pageCount;
        public WhatsNewBackground background;
        /// <summary>
        /// A plain public field: assigning it runs no code, and it starts at 0 on each new
        /// instance.
        /// </summary>
        public int CurrentPageIndex;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUp(Database database) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLanguage() { }
        /// <summary>
        /// Public and parameterless, unlike WhatsNewPagesMenu.PrevSlide(object), which is a
        /// separate private method on the menu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PrevSlide() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideAllPagesData() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowPage(DB.WhatsNewPage page) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GoToFirstPage() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GoToLastPage() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowNextPage() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowPrevPage() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetPage() { }
        public WhatsNewPages() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
