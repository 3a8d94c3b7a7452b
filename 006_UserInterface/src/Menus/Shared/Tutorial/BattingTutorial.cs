/*
 * Drives a paged batting tutorial built on TutorialBase. BattingTutorialPages names each page, the
 * layout fields hold the display elements those pages draw on, and public methods cover showing a
 * page and moving to the first, last, next or previous one. Page state lives in CurrentPageIndex,
 * currentPage and three private page lists. CurrentPageTitle and CurrentList expose it read-only
 * to callers.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class BattingTutorial : TutorialBase
    {
        public enum BattingTutorialPages
        {
            /// <summary>
            /// none is the first member, so its value is 0. A field of this enum that is never
            /// assigned, such as currentPage, therefore reads as none.
            /// </summary>
            none,
            defaultLayout,
            controllerLayout,
            defaultBuntStealLayout,
            defaultRunnersForwardLayout,
            defaultRunnersBackwardLayout,
            controllerRunnersForwardLayout,
            controllerRunnersBackwardLayout
        }

        public BattingTutorial() {}

        public BattingControllerLayout battingControllerLayout;
        public BattingDefaultLayout battingDefaultLayout;
        public BattingBuntStealLayout battingDefaultBuntStealLayout;
        public BattingBackground background;
        public BattingControllerButtonsLayout battingControllerButtonsLayout;
        public BattingControllerButtonHintsLayout battingControllerButtonHintsLayout;
        public BattingManualControlsFirstLayout battingManualControlsFirstLayout;
        public BattingManualControlsSecondLayout battingManualControlsSecondLayout;

        /// <summary>
        /// This is a public field rather than a property, so any caller can write it without going
        /// through the page methods.
        /// </summary>
        public int CurrentPageIndex;

        /// <summary>
        /// An auto-property with its own backing store, separate from the private title field.
        /// Setting one does not update the other.
        /// </summary>
        public LocId CurrentPageTitle { get; private set; }
        private BattingTutorialPages currentPage;
        private LocId title;
        /// <summary>
        /// Also an auto-property, distinct from currentList. The two refer to the same list only if
        /// both are assigned it. Callers cannot replace CurrentList, but they can still add or
        /// remove entries because List&lt;T&gt; is mutable.
        /// </summary>
        public List<BattingTutorialPages> CurrentList { get; private set; }
        private List<BattingTutorialPages> currentList;
        /// <summary>
        /// controllerFirstList, defaultFirstList and defaultOnlyList each hold an ordered sequence
        /// of page values.
        /// </summary>
        private List<BattingTutorialPages> controllerFirstList;
        private List<BattingTutorialPages> defaultFirstList;
        private List<BattingTutorialPages> defaultOnlyList;

        public void SetLanguage()
        {
        }

        private void HideAllElements()
        {
        }

        public void ShowPage(BattingTutorialPages page)
        {
        }

        public void GoToFirstPage()
        {
        }

        public void GoToLastPage()
        {
        }

        public void ShowNextPage()
        {
        }

        public void ShowPrevPage()
        {
        }

        /// <summary>
        /// Takes four file IDs, one for the atlas and one per controller kind named in its
        /// parameters.
        /// </summary>
        private void SetDefaultControllerImage(DB.FileID atlas, DB.FileID Dualshock4, DB.FileID XboxOne, DB.FileID generic)
        {
        }

        private void SetupBattingControllerButtonsLayout()
        {
        }

        /// <summary>
        /// Uses the same four-ID pattern as SetDefaultControllerImage, here for keyboard layouts,
        /// touch and tvOS.
        /// </summary>
        private void SetNonControllerImage(DB.FileID qwerty, DB.FileID azerty, DB.FileID touch, DB.FileID tvOS)
        {
        }

        private void SetDefaultBuntStealImage()
        {
        }
    }
}
