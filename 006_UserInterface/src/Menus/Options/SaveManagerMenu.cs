/*
 * Save-slot manager menu. It fills up to three slot buttons from the save summaries for the
 * current language's district, shows all three to logged-in users and only the first to anyone
 * else, and highlights the current save. Slot selection goes through ControllerSelectedSlot(int),
 * which records activeSlot and selectedSaveSlot. Reset and delete each run through three chained
 * confirmation pop-ups that carry the slot in slotToReset, and any cancel clears it. Loading,
 * starting or resetting a slot ends in Init, which makes that slot current. Under FORCE_LOCK,
 * GoBack leaves only when no save is in progress and the user is not logged in.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Game;
using Ixtarex.EventDispatching;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Control;
using UserInterface.Menus.Shared;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Main;
using UserInterface.Menus.Shared.Floats;
using UserInterface.Menus.Shared.Interactive;
using Ixtarex.Aspects;
using Ixtarex.Engine.NativeServices;
using Ixtarex.Extensions;
using Service = Game.Service;
using Timer = System.Timers.Timer;
using Event = Ixtarex.EventDispatching.Event;
using LocId = Ixtarex.Engine.LocId;

namespace UserInterface.Menus.Options
{
    public partial class SaveManagerMenu : MenuPlus
    {
        public MovieClip topLeftHolder;
        public MovieClip leftCenterHolder;
        public MovieClip leftBackgroundHolder;
        public Textfield iCloudSavesLabel;

        /// <summary>
        /// Buttons for save indexes 0, 1 and 2; the index-to-button mapping is repeated in
        /// SetSlotsData, ControllerSelectedSlot and OnSaveSlotDeleted, so adding a slot means
        /// updating all three.
        /// </summary>
        public SaveTabButton saveSlot_1;
        public SaveTabButton saveSlot_2;
        public SaveTabButton saveSlot_3;

        /// <summary>
        /// Button last chosen by ControllerSelectedSlot(int); Init reads its gender, so it must be
        /// set before that read.
        /// </summary>
        private SaveTabButton activeSlot;

        private List<SaveTabButton> slotList;

        private readonly BackButton _btnBack;
        private readonly MenuTitle _menuTitle;
        private readonly MenuSubtitle _menuSubtitle;
        private MovieClip saveManagerBg;
        private readonly MovieClip _slantsLeftBackground;
        private Timer tapTimer;
        private bool canTapSaveSlot;
        /// <summary>
        /// Slot index last passed to SelectSlot; GoBack resets this slot's progress when FORCE_LOCK
        /// lets a user who is neither guest nor logged in leave.
        /// </summary>
        private int selectedSaveSlot;
        private SaveManagerParams _params;
        /// <summary>
        /// Slot carried through the reset, delete and new-game confirmation chains; null means
        /// nothing is pending, and CancelReset restores that.
        /// </summary>
        private int? slotToReset;

        [Ixtarex.Aspects.Translate]
        public override void Dispose()
        {
        }

        [Ixtarex.Aspects.Translate]
        public override void SetLanguage()
        {
            _menuTitle.SetText(LocalizedTextManager.GetLocalizedText(LocId.ITEM_PAUSE_KB));

            _btnBack.SetLanguage();

            iCloudSavesLabel.text = LocalizedTextManager.GetLocalizedText(LocId.OPTIONS_ICLOUD);

            SetTitle();
        }

        [Ixtarex.Aspects.Translate]
        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            // On every resize the background is stretched to the full given size and the left
            // slants are hidden.
            saveManagerBg.width = width;
            saveManagerBg.height = height;

            _slantsLeftBackground.visible = false;
        }

        [Ixtarex.Aspects.Translate]
        protected override void RemoveListeners()
        {
        }

        [Ixtarex.Aspects.Translate]
        protected internal override void Show(Type previousMenu = null)
        {
            SetSlotsData();
        }

        [Ixtarex.Aspects.Translate]
        private void SetSlotsData()
        {
            // Read before the summaries are applied, then used below to highlight the current save
            // for logged-in users.
            int saveSlot = StatusManager.Instance.CurrentSaveSlot;
            List<SavesSummary.SaveInfo> saveSlotsDetails = SavesSummary.getSaveSlots(LocalizedTextManager.Instance.currentLanguage.District);

            // With no summaries the method returns at once, so visibility and highlighting keep
            // their previous state.
            if (saveSlotsDetails.Count > 0)
            {
                foreach (SavesSummary.SaveInfo element in saveSlotsDetails)
                {
                    // Summaries with a Slot other than 0, 1 or 2 are ignored.
                    switch (element.Slot)
                    {
                        case 0:
                            saveSlot_1.SetData(element.Details);
                            break;

                        case 1:
                            saveSlot_2.SetData(element.Details);
                            break;

                        case 2:
                            saveSlot_3.SetData(element.Details);
                            break;
                    }
                }
            }
            else
            {
                return;
            }

            SetSlotsVisibility();

            switch (_params.status)
            {
                // Example: CurrentSaveSlot 1 puts saveSlot_2 on frame 2 and makes it the active
                // slot; a value outside 0 to 2 highlights and selects nothing.
                case UserStatus.LOGGED:

                    if (saveSlot == 0)
                    {
                        saveSlot_1.gotoAndStop(2);
                        // The int literal binds to the int overload, an exact match, rather than
                        // the object one.
                        ControllerSelectedSlot(0);
                    }
                    else if (saveSlot == 1)
                    {
                        saveSlot_2.gotoAndStop(2);
                        ControllerSelectedSlot(1);
                    }
                    else if (saveSlot == 2)
                    {
                        saveSlot_3.gotoAndStop(2);
                        ControllerSelectedSlot(2);
                    }

                    break;
                // Guests, and any other status, get a highlight only under FORCE_LOCK, where slot
                // 0 is forced; hiding slots 2 and 3 repeats what SetSlotsVisibility already did.
                case UserStatus.GUEST:
                default:
                    if (_params.saveManagerOption == SaveManagerOptions.FORCE_LOCK)
                    {
                        saveSlot_1.gotoAndStop(2);
                        saveSlot_2.visible = false;
                        saveSlot_3.visible = false;
                        ControllerSelectedSlot(0);
                    }

                    break;
            }
        }

        [Ixtarex.Aspects.Translate]
        private void SetSlotsVisibility()
        {
            // Logged-in users see all three slots; any other status hides the second and third and
            // leaves the first as it was.
            switch (_params.status)
            {
                case UserStatus.LOGGED:
                    saveSlot_1.visible = true;
                    saveSlot_2.visible = true;
                    saveSlot_3.visible = true;
                    break;
                case UserStatus.GUEST:
                default:
                    saveSlot_2.visible = false;
                    saveSlot_3.visible = false;
                    break;
            }
        }

        [Ixtarex.Aspects.Translate]
        protected override void ShowComplete(Type previousMenu)
        {
        }

        [Ixtarex.Aspects.Translate]
        protected internal override void Hide(Type nextMenu = null)
        {
        }

        [Ixtarex.Aspects.Translate]
        protected override void HideComplete(Type nextMenu)
        {
        }

        [Ixtarex.Aspects.Translate]
        protected override void AddListeners()
        {
            // C# events keep every subscription, so calling this twice without unsubscribing would
            // invoke each handler twice.
            _btnBack.Touched += OnTouched;
            saveManagerBg.TouchTap += MainMenu_TouchTap;
        }

        [Ixtarex.Aspects.Translate]
        protected override void SetUpButtonsActions()
        {
        }

        [Ixtarex.Aspects.Translate]
        private void ControllerSelectedSlot(object obj)
        {
            // Any object other than saveSlot_1 or saveSlot_2, including one that is not a
            // SaveTabButton, maps to index 2.
            var slot = obj as SaveTabButton;

            if (slot == saveSlot_1)
                ControllerSelectedSlot(0);
            else if (slot == saveSlot_2)
                ControllerSelectedSlot(1);
            else
                ControllerSelectedSlot(2);
        }

        [Ixtarex.Aspects.Translate]
        private void tapTimer_elapsed(object sender, ElapsedEventArgs e)
        {
            // A System.Timers.Timer raises Elapsed on a thread-pool thread unless a
            // SynchronizingObject is set, so this write can happen off the UI thread.
            canTapSaveSlot = true;
        }

        [Ixtarex.Aspects.Translate]
        private void ControllerSelectedSlot(int index)
        {
            switch (index)
            {
                case 0:
                    OnSlotSelector(saveSlot_1);
                    activeSlot = saveSlot_1;
                    break;
                case 1:
                    OnSlotSelector(saveSlot_2);
                    activeSlot = saveSlot_2;
                    break;
                case 2:
                    OnSlotSelector(saveSlot_3);
                    activeSlot = saveSlot_3;
                    break;
            }

            // selectedSaveSlot comes from the button's own index field, not from the switch value;
            // for an index outside 0 to 2 activeSlot is left unchanged and must already be set.
            SelectSlot(activeSlot.index);
        }

        [Ixtarex.Aspects.Translate]
        private void SetTitle()
        {
        }

        [Ixtarex.Aspects.Translate]
        private void SelectSlot(int _slot)
        {
            this.selectedSaveSlot = _slot;
        }

        [Ixtarex.Aspects.Translate]
        private void NewGameOrLoadSave(object obj)
        {
        }

        [Ixtarex.Aspects.Translate]
        private void ResetAlertStepTwo()
        {
            // Second reset step: it passes the slotToReset field, not a parameter, on to step
            // three.
            PopupManager.Instance.Confirmation(LocalizedTextManager.GetLocalizedText(LocId.CAREER_RESET_TITLE), LocalizedTextManager.GetLocalizedText(LocId.POPUP_OVERWRITE_TITLE), ResetAlertStepThree, CancelReset, slotToReset);
        }

        [Ixtarex.Aspects.Translate]
        private void DeleteSlotAlertStepTwo()
        {
            PopupManager.Instance.Confirmation(LocalizedTextManager.GetLocalizedText(LocId.SETTINGS_DELETE_SLOT), LocalizedTextManager.GetLocalizedText(LocId.POPUP_OVERWRITE_TITLE), DeleteAlertStepThree, CancelReset, slotToReset);
        }

        [Ixtarex.Aspects.Translate]
        private void CancelReset()
        {
            slotToReset = null;
        }

        [Ixtarex.Aspects.Translate]
        private void ResetAlertStepThree()
        {
            PopupManager.Instance.Confirmation(LocalizedTextManager.GetLocalizedText(LocId.CAREER_RESET_TITLE), LocalizedTextManager.GetLocalizedText(LocId.POPUP_OVERWRITE), ResetSaveSlot, CancelReset, slotToReset);
        }

        [Ixtarex.Aspects.Translate]
        private void DeleteAlertStepThree()
        {
            PopupManager.Instance.Confirmation(LocalizedTextManager.GetLocalizedText(LocId.SETTINGS_DELETE_SLOT), LocalizedTextManager.GetLocalizedText(LocId.POPUP_OVERWRITE), DeleteSaveSlot, CancelReset, slotToReset);
        }

        /// <summary>
        /// First reset step: confirming goes to ResetAlertStepTwo and cancelling to CancelReset.
        /// ResetSaveSlot at the end reads slotToReset, not slotIndex, so that field must hold the
        /// slot when the third pop-up is confirmed.
        /// </summary>
        [Ixtarex.Aspects.Translate]
        private void ResetAlertStepOne(int? slotIndex)
        {
            PopupManager.Instance.Confirmation(LocalizedTextManager.GetLocalizedText(LocId.CAREER_RESET_TITLE), LocalizedTextManager.GetLocalizedText(LocId.CAREER_RESET_DESC), ResetAlertStepTwo, CancelReset, slotIndex);
        }

        [Ixtarex.Aspects.Translate]
        private void DeleteSlotAlertStepOne(int? slotIndex)
        {
            // Delete follows the same shape as reset: three pop-ups, then DeleteSaveSlot, with
            // CancelReset on any refusal.
            PopupManager.Instance.Confirmation(LocalizedTextManager.GetLocalizedText(LocId.SETTINGS_DELETE_SLOT), LocalizedTextManager.GetLocalizedText(LocId.SETTINGS_DELETE_CONFIRM), DeleteSlotAlertStepTwo, CancelReset, slotIndex);
        }

        [Ixtarex.Aspects.Translate]
        private void LoadSave(int slot)
        {
            // Loading marks the slot as not empty, the reverse of ConfirmNewGame, before Init
            // makes it current.
            LifeCycle.Instance.SaveIndex = slot;
            LifeCycle.Instance.EmptySlot = false;

            Init(slot);
        }

        [Ixtarex.Aspects.Translate]
        private void StartNewGame(int? slot)
        {
            // The argument is replaced by slotToReset; casting a null int? throws
            // InvalidOperationException, so a slot must be pending.
            slot = (int)slotToReset;
            // The current save is switched only once the confirmation pop-up is accepted.
            PopupManager.Instance.Confirmation(LocalizedTextManager.GetLocalizedText(LocId.SETTINGS_START_GAME), LocalizedTextManager.GetLocalizedText(LocId.SETTINGS_START_GAME_CONFIRM), ConfirmNewGame, CancelReset, slot);
        }

        [Ixtarex.Aspects.Translate]
        private void ConfirmNewGame(object param)
        {
            // SaveIndex and EmptySlot are assigned in the confirm callback.
            int slot = (int)param;
            // A non-null int? boxes to its underlying int, so param arrives as a boxed int and the
            // cast succeeds; Init later calls SetCurrentSave again with the same slot.
            StatusManager.Instance.SetCurrentSave(slot);
            LifeCycle.Instance.SaveIndex = slot;
            LifeCycle.Instance.EmptySlot = true;

            Init(slot);
        }

        [Ixtarex.Aspects.Translate]
        private void ResetSaveSlot()
        {
            // ResetGameProgress gets the slot, whether the user is logged in, and
            // OnSaveSlotDeleted, which refills that slot's button.
            bool loggedIn = (LoginManager.Instance.UserStatus == UserStatus.LOGGED) ? true : false;
            int slotIndex = (int)slotToReset;

            StatusManager.Instance.ResetGameProgress(slotIndex, loggedIn, OnSaveSlotDeleted);

            AnalyticsTracker.Instance.GameProgress(AnalyticsTracker.ProgressState.Start);

            // Unlike DeleteSaveSlot, this leaves slotToReset set; Init then makes the slot
            // current.
            Init(slotIndex);
        }

        [Ixtarex.Aspects.Translate]
        private void OnSaveSlotDeleted(int slot)
        {
            // Default save details with this slot marked active, so the matching button is
            // refilled with default content.
            var data = new Game.SavesDetails.Builder().setDefaults()
                .setActiveSave(slot)
                .createSavesDetails();

            switch (slot)
            {
                case 0:
                    saveSlot_1.SetData(data);
                    break;
                case 1:
                    saveSlot_2.SetData(data);
                    break;
                case 2:
                    saveSlot_3.SetData(data);
                    break;
            }
        }

        [Ixtarex.Aspects.Translate]
        private void DeleteSaveSlot()
        {
            bool loggedIn = (LoginManager.Instance.UserStatus == UserStatus.LOGGED) ? true : false;
            int slotIndex = (int)slotToReset;

            StatusManager.Instance.DeleteGameProgress(slotIndex, loggedIn, OnSaveSlotDeleted);

            // Clearing the field ends the pending delete.
            slotToReset = null;
        }

        [Ixtarex.Aspects.Translate]
        private void GoBack(object obj)
        {
            switch (_params.saveManagerOption)
            {
                // Under FORCE_LOCK the menu leaves only when no save is in progress and the user
                // is not logged in; otherwise base.GoBack is not called and a current save is set
                // instead.
                case SaveManagerOptions.FORCE_LOCK:

                    if (StatusManager.Instance.ActiveSaveData.SaveInProgress == false && LoginManager.Instance.UserStatus != UserStatus.LOGGED)
                    {
                        // Example: a guest skips the reset and just goes back; any status that is
                        // neither GUEST nor LOGGED first resets selectedSaveSlot's progress, with
                        // no callback.
                        if (LoginManager.Instance.UserStatus != UserStatus.GUEST)
                            StatusManager.Instance.ResetGameProgress(selectedSaveSlot, false, null);

                        base.GoBack();

                        // If navigation lands on the main screen, the MainMenu screen is killed as
                        // well.
                        if (MenuManager.Instance.GetCurrentScreenType() == ScreenType.Main)
                        {
                            MenuManager.Instance.GetMenu<MainMenu>().KillScreen();
                        }
                    }
                    else
                    {
                        switch (_params.status)
                        {
                            case UserStatus.LOGGED:
                                // Logged-in users fall back to the first button's slot index,
                                // others to slot 0; both calls pass true as the second argument.
                                StatusManager.Instance.SetCurrentSave(saveSlot_1.index, true);
                                break;
                            case UserStatus.GUEST:
                            default:
                                StatusManager.Instance.SetCurrentSave(0, true);
                                break;
                        }
                    }

                    break;

                case SaveManagerOptions.NONE:
                case SaveManagerOptions.DEFAULT:
                default:
                    base.GoBack();
                    break;
            }
        }

        [Ixtarex.Aspects.Translate]
        private void Init(object param)
        {
            // param must be a boxed int; any other boxed type throws InvalidCastException.
            int slot = (int)param;

            StatusManager.Instance.SetCurrentSave(slot);

            SelectSlot(slot);

            // Passing an int binds to the int overload, which also sets activeSlot and calls
            // SelectSlot again with the button's own index.
            ControllerSelectedSlot(slot);

            // Gender is copied from the active button for every slot except 0.
            if (slot != 0)
                StatusManager.Instance.SetCurrentGender(activeSlot.gender);

            // Any option other than NONE closes the loading screen.
            if (_params.saveManagerOption != SaveManagerOptions.NONE)
                Service.Instance.GetScreen<LoadingScreenMenu>().KillScreen();
        }

        [Ixtarex.Aspects.Translate]
        private void MainMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
        }
    }
}
