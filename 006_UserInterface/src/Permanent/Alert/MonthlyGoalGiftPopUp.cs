/*
 * Pop-up, as a PermanentBase element, with five card slots. Show takes GiftPopUpData and SetGifts
 * takes a List of UnlockedCardData. Five CustomizationCardSmall fields, a list of that type,
 * giftsNumber and a MenuAnimator sit beside title, description and claim-button members. Input
 * uses the same mouse, controller and touch handler set as AlertPopUp, along with listener
 * add/remove, blocker and override-close members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using static Ixtarex.Engine.Gamepad;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Cards;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Permanent.Common;
using UserInterface.Tools;

namespace UserInterface.Permanent.Alert
{
    public class MonthlyGoalGiftPopUp : PermanentBase
    {
        /// <summary>
        /// Equal to the number of slot fields, cosmeticCard0 through cosmeticCard4.
        /// </summary>
        private const int CardsMaxCount = 5;
        private const int ContentPivotOffsetY = -70;
        public MovieClip background;
        public MovieClip montlyGoals;
        public MonthlyGoalGiftContainer cardContainer;
        public MovieClip titleMc;
        public Textfield txtTitle;
        public MovieClip descriptionMc;
        public Textfield txtDesc;
        public TabButton btnClaim;

        private CustomizationCardSmall cosmeticCard0;
        private CustomizationCardSmall cosmeticCard1;
        private CustomizationCardSmall cosmeticCard2;
        private CustomizationCardSmall cosmeticCard3;
        private CustomizationCardSmall cosmeticCard4;
        private List<CustomizationCardSmall> cosmeticCards;
        private int giftsNumber;
        /// <summary>
        /// A TabButton here, where AlertPopUp and ProfileConflictPopUp keep a GenericButton.
        /// </summary>
        private TabButton selectedButton;
        private Action dismissAction;
        private bool loadControls;
        private bool closeAfterButtonPress;
        private MenuAnimator menuAnimator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MonthlyGoalGiftPopUp()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show(GiftPopUpData data)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetGifts(List<UnlockedCardData> gifts)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowBlocker(string message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dismiss()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Hide()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetSize(Stage stage)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddListeners()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveListeners()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSelected(TabButton button)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MouseInputPerformed(InputEvent inputEvent)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ControllerInputPerformed(InputSource inputSource, InputEventType type, bool isDuplicate)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AlertPopUp_TouchTap(object sender, TouchEventArgs touchEvent)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HidePopup(object callback)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUIPopUpOverrideCloseEvent(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
        }

        public ControllerInput ControllerInput
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
    }
}
