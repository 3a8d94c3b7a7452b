/*
 * Drives the athlete training screen: it lists trainable athletes, shows the selected athlete's
 * perk and stat panel, and lets the player assign perk points, confirm training and evolve an
 * athlete to its next tier. Selecting an athlete runs TrainingList_SelectionChanged. That handler
 * rounds the spent points up, clamps them in ResetAssignedPoints and prices the result into
 * perkUpgradePrice2, which the upgrade and confirm handlers gate on together with the
 * training-points balance. Work is queued through CommandManager and bridge messages, whose
 * callbacks refresh the card and log analytics; in SaveAssignedPoints the callback also rolls the
 * spent count back when the reply is not an ack. CareerProgress animates the stage progress bar
 * shown after confirming, and PitcherStats lays out one icon per unlocked pitch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Ixtarex.Casper.Animation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Customization;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.Rooms;
using UnityEngine;
using UserInterface.Menus.Main;

namespace UserInterface.Menus.Training
{
    using HUD = UserInterface.Menus.Shared.HUD;
    using Object = System.Object;
    using Athlete = DB.Athlete;
    using Database = DB.Database;
    using Application = Apps;
    using Ixtarex.Engine.UI.Flash.Geom;
    using static Game.MiscExtensions;
    using Popup = UserInterface.Popups.Popup;

    public partial class TrainingMenu : MenuPlus
    {
        #region References

        /// <summary>
        /// Its hitArea is hidden in the constructor but is still one of the clips handed to the
        /// list's shouldBlockTouch check.
        /// </summary>
        public Athlete3DRotatorTouchPanel touchPanel;
        public MovieClip loader;
        public MovieClip topLeftHolder;
        public MovieClip leftCenterHolder;
        public MovieClip leftBackgroundHolder;
        public MovieClip rightBackgroundHolder;
        public PitcherStats pitcherStats;
        /// <summary>
        /// Perk and stat panel for the selected athlete. ShowPerks shows it, and HidePerkData and
        /// Hide hide it. Its per-stat rows are relabelled and its assignments rewritten on every
        /// selection change.
        /// </summary>
        public PerkTypeTraining perkStat;
        /// <summary>
        /// Moved horizontally by SetAlignOfPerkStatName, always relative to the X it had on the
        /// first call.
        /// </summary>
        public MovieClip bottomRightHolder;

        #endregion References

        #region Scene

        private readonly BackButton _btnBack;
        private readonly MenuTitle _menuTitle;
        private readonly MenuSubtitle _trainingSubtitle;

        // Buttons
        private readonly ConfirmButton _confirmButton;
        /// <summary>
        /// Its LocKey label is reassigned in TrainingList_SelectionChanged and FinishEvolution,
        /// depending on the athlete's progress state.
        /// </summary>
        private readonly CurrencyButton _evolveButton;
        private readonly CurrencyButton _perkUpgradeButton;

        // Info
        private readonly TrainingPointsInfo _trainingPointsInfo;

        // Athletes list and details
        private readonly AthleteTrainingPanel _trainingPanel;

        // Athletes List
        private readonly MovieClip _athletesListMask;

        /// <summary>
        /// This background and both slant backgrounds have touches switched off in the constructor.
        /// The slants are also passed to the list's shouldBlockTouch check.
        /// </summary>
        private readonly MovieClip _buttonsBackground;
        private readonly MovieClip _slantsLeftBackground;
        private readonly MovieClip _slantsRightBackground;
        private readonly AthleteFilters _athleteFilters;
        private readonly CareerProgress _careerProgress;
        private readonly InfoButton _helpButton;

        // Perk Tip
        private readonly MovieClip _perkTip;
        /// <summary>
        /// Written only through SetPerkTipText, which rebuilds its content and shrinks the font
        /// until the text fits the field's maximum height.
        /// </summary>
        private readonly Textfield _perkTipText;

        #endregion Scene

        #region Fields

        /// <summary>
        /// The 25 is replaced in the constructor by the text field's own format size.
        /// SetPerkTipText restarts its shrink loop from this value each time, so earlier shrinking
        /// never carries over to the next tip.
        /// </summary>
        private int _initialPerkTipFontSize = 25;
        private float m_lastScrollPosition;

        /// <summary>
        /// Price for the current assigned point count, set at the end of ResetAssignedPoints.
        /// UpgradePerk and ConfirmTraining compare the training-points balance against it. It stays
        /// 0 until an athlete has been selected.
        /// </summary>
        private int perkUpgradePrice2;

        /// <summary>
        /// NaN marks the base X as not yet captured. float.IsNaN is needed for the test because NaN
        /// never compares equal to itself.
        /// </summary>
        private float _bottomRightHolderBaseX = float.NaN;

        #endregion Fields

        public InfoButton helpButton => _helpButton;

        #region Initial Setup

        /// <summary>
        /// All readonly controls are created here, so none can be replaced later. TrainingList's
        /// selection and controller-list events are subscribed once here, unlike the panel, filter
        /// and confirm events, which AddListeners and RemoveListeners pair up.
        /// </summary>
        public TrainingMenu()
        {
            _perkTip.visible = false;
            _perkTipText.visible = false;

            _trainingPanel.Init();
            _trainingPanel.SetAthleteTraining();
            _trainingPanel.TrainingList.UpdateControllerList += TrainingList_UpdateControllerList;
            _trainingPanel.TrainingList.SelectionChanged += TrainingList_SelectionChanged;
            // Each touch on the list is checked through shouldBlockTouch against the 3D hit area,
            // the perk panel and both slant backgrounds.
            _trainingPanel.TrainingList.touch.shouldBlockTouch += touch => shouldBlockTouch(new[] { touchPanel.hitArea, perkStat, _slantsLeftBackground, _slantsRightBackground }, touch);
            _btnBack = new BackButton(Root, Homepage);
            _menuTitle = new MenuTitle(Root, Homepage);
            _trainingSubtitle = new MenuSubtitle(Root);
            _confirmButton = new ConfirmButton(Root, Homepage);
            _evolveButton = new CurrencyButton(Root, Homepage);
            _perkUpgradeButton = new CurrencyButton(Root, Homepage);

            // Default evolve label. TrainingList_SelectionChanged resets it to this same value
            // before choosing another.
            _evolveButton.LocKey = 61;

            _helpButton = new InfoButton(Root, Homepage, 131);
            this.addTouch(helpButton, TouchEventType.Tap, helpButton_TouchTap).cancelsTouch = false;

            _perkUpgradeButton.LocKey = 59;
            _athleteFilters = new AthleteFilters(Root, Homepage);
            _careerProgress = new CareerProgress();
            _trainingPointsInfo = new TrainingPointsInfo(Root, Homepage);
            perkStat.CreateInternals();
            _perkTipText.visible = false;
            _perkTip.visible = false;
            // Read after setup, so it reflects the field's real format size instead of the 25
            // default.
            _initialPerkTipFontSize = _perkTipText.getTextFormat().getSize();

            // A tap on any of these holders or on the perk panel runs TrainingMenu_TouchTap. That
            // handler closes the perk data unless the tap target is a PerkStatTraining.
            addTouch(new MovieClip[] { topLeftHolder, leftCenterHolder, leftBackgroundHolder, leftBackgroundHolder, rightBackgroundHolder, perkStat }, TouchEventType.Tap, TrainingMenu_TouchTap);
            touchPanel.hitArea.visible = false;
            _trainingPointsInfo.visible = true;
            _trainingPointsInfo.touchChildren = true;
            _trainingPointsInfo.touchEnabled = true;

            // The mask and the backgrounds that follow neither take touches themselves nor let
            // their children take them.
            _athletesListMask.touchEnabled = false;
            _athletesListMask.touchChildren = false;

            _buttonsBackground.touchEnabled = false;
            _buttonsBackground.touchChildren = false;

            _slantsLeftBackground.touchEnabled = false;
            _slantsLeftBackground.touchChildren = false;

            _slantsRightBackground.touchEnabled = false;
            _slantsRightBackground.touchChildren = false;
            perkStat.SetTouch(PerkStatTouched);
            SetAlignOfPerkStatName();
        }

        /// <summary>
        /// Called from the constructor and again from every ShowPersonalPerk call, so its offset
        /// must stay relative to the captured base X.
        /// </summary>
        private void SetAlignOfPerkStatName()
        {
            perkStat.name_txt.align = TextAlign.LEFT;
            // (720 - 768) / 2 is -24 in integer arithmetic, and +15 and -20 bring the offset to
            // -29. The offset is added to the holder's X from the first call, so repeated calls
            // leave it in the same place.
            if (float.IsNaN(_bottomRightHolderBaseX))
            {
                _bottomRightHolderBaseX = bottomRightHolder.getX();
            }
            bottomRightHolder.setX((720 - 768) / 2 + _bottomRightHolderBaseX + 15 - 20f);
        }

        private void MakeBackgroundPassTouch()
        {
        }

        /// <summary>
        /// Runs the full selection refresh for the current list item, then toggles the tip. The tip
        /// clip and its text field are always shown or hidden together.
        /// </summary>
        private void perkStat_TouchTap(Object sender, TouchEventArgs touchEvent)
        {
            TrainingList_SelectionChanged(_trainingPanel.TrainingList.selection);
            // show the tip
            if (_perkTip.visible == false)
            {
                _perkTip.visible = true;
                _perkTipText.visible = true;
            }
            else
            {
                _perkTip.visible = false;
                _perkTipText.visible = false;
            }
        }

        /// <summary>
        /// The subtitle is disposed after the base class. The null-conditional lets Dispose
        /// complete even if the subtitle was never created.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            _trainingSubtitle?.Dispose();
        }

        /// <summary>
        /// Queued by Show through AddCommand, so the panel appears when that command runs rather
        /// than during Show itself.
        /// </summary>
        private void ShowPerks(Object something)
        {
            perkStat.visible = true;
        }

        /// <summary>
        /// An exception thrown by any step ends the method quietly, leaving the remaining texts as
        /// they were.
        /// </summary>
        public override void SetLanguage()
        {
            try
            {
                _menuTitle.SetText(212);
                _trainingSubtitle.SetText(84);

                _evolveButton.UpdatePriceText();
                // SetTitle writes the menu title a second time, so the title shows the
                // CUSTOMIZE_ATHLETE text rather than the id set first.
                SetTitle();

                _btnBack.SetText(15);
                _perkUpgradeButton.SetText("+");
                _confirmButton.SetText(60);

                perkStat.SetLanguage();
            }
            catch (Exception e)
            {
                return;
            }
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            // The width and height arguments are not used. The scale-9 grid is the same rectangle
            // at every size.
            Scale9GridRect = new Rectangle(10, 10, 1040, 592);
        }

        /// <summary>
        /// An empty or unset list gets a single AthleteNone entry, so selection 0 is valid before
        /// the list is rebuilt below.
        /// </summary>
        protected internal override void Show(Type previousMenu = null)
        {
            if (_trainingPanel.Athletes == null || _trainingPanel.TrainingList.list.numItems == 0)
            {
                _trainingPanel.TrainingList.ResetListAndRemoveAllItems();
                _trainingPanel.Athletes = new List<DB.Athlete.ID>
                {
                    DB.Athlete.ID.AthleteNone
                };

                _trainingPanel.TrainingList.AddItem(new AthleteTrainingButton(_trainingPanel.TrainingList), 0);
                _trainingPanel.TrainingList.selection = 0;
            }

            // The real list replaces the placeholder. It holds every non-pitcher row with Star
            // below 5, in table order, so pitchers and five-star athletes never appear here on
            // show.
            Database db = Application.Safe.Database;
            List<DB.Athlete.ID> changedAthletes = (from row in db.AthleteAttributeTables
                                                   where !row.isPitcher && row.Star < 5
                                                   select row.ID).ToList();
            _trainingPanel.TrainingList.ResetListAndRemoveAllItems();
            _trainingPanel.Athletes = changedAthletes;
            _trainingPanel.TrainingList.PopulateList();
            // Selection is reset to the first entry on each show.
            _trainingPanel.TrainingList.selection = 0;

            _trainingPanel.TrainingList.raiseUp = true;

            _trainingPointsInfo.UpdateDisplay();
            AddCommand(ShowPerks);
            base.Show(previousMenu);

            // SetLanguage runs after base.Show, and Startup runs last, once the texts are in
            // place.
            SetLanguage();
            Startup();
        }

        /// <summary>
        /// Paging and faster scrolling are switched on for both lists only once the show transition
        /// has completed.
        /// </summary>
        protected override void ShowComplete(Type previousMenu)
        {
            ChangeToScrollingListUp(null);
            ChangeToScrollingListRight(null);
            base.ShowComplete(previousMenu);
        }

        /// <summary>
        /// Perk data is hidden first, so its tip and pitcher stats are closed before the base class
        /// hides the menu.
        /// </summary>
        protected internal override void Hide(Type nextMenu = null)
        {
            HidePerkData();
            perkStat.visible = false;
            _confirmButton.StopAnimation();
            _trainingPointsInfo.Hide();
            _careerProgress.visible = false;
            _careerProgress.StopAnimation();
            base.Hide(nextMenu);
        }

        /// <summary>
        /// Each handler added here is removed by the same name in RemoveListeners. Keeping the two
        /// lists identical stops a second show from subscribing a handler twice.
        /// </summary>
        protected override void AddListeners()
        {
            base.AddListeners();

            _trainingPanel.AthletePerkIncreased += TrainingCard_AthletePerkIncreased;
            _trainingPanel.AthletePerkDecreased += TrainingCard_AthletePerkDecreased;

            _trainingPanel.AthleteStatIncreased += TrainingCard_AthleteStatIncreased;
            _trainingPanel.AthleteStatDecreased += TrainingCard_AthleteStatDecreased;

            _athleteFilters.FilterChanged += AthleteFilters_FilterChanged;
            _confirmButton.ConfirmPressed += ConfirmButtonPressed;
        }

        protected override void RemoveListeners()
        {
            base.RemoveListeners();

            _trainingPanel.AthletePerkIncreased -= TrainingCard_AthletePerkIncreased;
            _trainingPanel.AthletePerkDecreased -= TrainingCard_AthletePerkDecreased;

            _trainingPanel.AthleteStatIncreased -= TrainingCard_AthleteStatIncreased;
            _trainingPanel.AthleteStatDecreased -= TrainingCard_AthleteStatDecreased;

            _athleteFilters.FilterChanged -= AthleteFilters_FilterChanged;
            _confirmButton.ConfirmPressed -= ConfirmButtonPressed;
        }

        protected override void SetUpButtonsActions()
        {
            _btnBack.CallOnRelease(GoBack);
            _perkUpgradeButton.CallOnRelease(UpgradePerk);
            _confirmButton.CallOnRelease(ConfirmTraining);
            _evolveButton.CallOnRelease(EvolveAthlete);
        }

        #endregion Initial Setup

        private void ChangeToScrollingListUp(Object obj)
        {
            _trainingPanel.TrainingList.pagingEnabled = true;
            _trainingPanel.TrainingList.faster = true;
        }

        private void ChangeToScrollingListRight(Object obj)
        {
            perkStat.perkRight.pagingEnabled = true;
            perkStat.perkRight.faster = true;
        }

        private void Update3dModel(DB.Athlete.ID athleteId)
        {
        }

        private void UpdateTrainingPoints()
        {
            _trainingPointsInfo.UpdateDisplay();
        }

        /// <summary>
        /// Fills AthletesGamertags through Callback.Add. The analytics calls in the save, confirm
        /// and evolve paths index that dictionary by CurrentItemId, so it must hold an entry for
        /// the current athlete before they run.
        /// </summary>
        private void Init(object param)
        {
            Callback.Add(() =>
            _trainingPanel.AthletesGamertags = Database.Safe.GetAthletesGamertagDictionary(_trainingPanel.Athletes)
            );
        }

        private void TrainingList_UpdateControllerList(IInteractiveControl interactiveControl)
        {
            UpdateControls(interactiveControl);
        }

        private void SetCareerProgressData(DB.Database database, Game.BBRPlayerProfileData playerProfile, MainBridgeComponent.TeamStageProgress currentProgress, bool animate)
        {
            // Progress is read for the current stage and drawn on a scale from 0 up to that
            // stage's maximum points.
            DB.TeamStage.ID currentStageId = DB.Progress.GetCurrentStageForCurrentTarget(database, playerProfile.ProgressItems);
            int progressedPoints = DB.TeamStage.GetProgressPoints(database, currentStageId, currentProgress);

            int maxPoints = DB.TeamStage.GetMaxProgressPoints(database, currentStageId);

            _careerProgress.SetProgress(progressedPoints,
                0,
                maxPoints,
                animate);
        }

        /// <summary>
        /// Level and price follow the assigned count. Below 5 gives level 0 and price 1. Exactly 5
        /// with five average stars gives level 1 and the evolution price, preferring
        /// RisingStarPerkPrice. Any other count keeps both at 0. The gate reads perkUpgradePrice2,
        /// and level feeds the analytics Amount as level + 1, so 3 points logs Amount 1.
        /// </summary>
        private void UpgradePerk(Object obj)
        {
            int price = 0;
            int level = 0;
            if (_trainingPanel.AssignedPerkPoints < 5)
            {
                price = 1;
                level = 0;
            }
            if (_trainingPanel.AssignedPerkPoints == 5 && _trainingPanel.CurrentAthleteAverageStars() == 5)
            {
                level = 1;
                price = DB.Evolution.GetEvolutionPrice(Apps.Safe.Database, _trainingPanel.CurrentItemId, av =>
                {
                    if (av.RisingStarPerkPrice != null) return av.RisingStarPerkPrice.Value; // priority for perk price
                    return av.Price;
                });
            }
            if (_trainingPointsInfo.Points >= perkUpgradePrice2 && _trainingPanel.PlayerOfferedValue())
            {
                // The count rises before the commands are queued, so SaveAssignedPoints sends and
                // charges for the new value.
                ++_trainingPanel.AssignedPerkPoints;
                // Queued in order: save, analytics, points refresh, card refresh, then the focus
                // check that chooses between rising-star and personal perk display.
                CommandManager.AddCommand(SaveAssignedPoints);
                CommandManager.AddCommand(() =>
                {
                    AnalyticsCaster.LogTransaction(new CrystalReward
                    {
                        Item = DB.Item.Get(DB.Progress.MainProgressTargetId).Name,
                        Action = Analytics.Action.UpgradeStar,
                        Amount = level + 1,
                        Where = "TrainingMenu",
                        What = DB.Item.GetRoot(DB.Progress.MainProgressTargetId).ID.ToString(),
                    }.WithProperties(new Dictionary<string, object>
                    {
                        {"Player id" , Apps.Safe.Player.UserId},
                        {"Level Name", GameModeManager.Safe.currentModeLoc.key.ToString()},
                        {"Player athletes", DB.Player.Safe.Athletes.Select(x => Database.UtilityMethods.GetAthleteNameString(x)).ToCsv()},
                    }));
                });
                CommandManager.AddCommand(UpdateTrainingPoints);
                CommandManager.AddCommand(() => _trainingPanel.SetTrainingCardData(false));
                CommandManager.AddCommand(CheckFocusAfterConfirmPressed);
            }
            else
            {
                // There are three cases that prompt an upgrade on the gamer profile: 5 points
                // without five average stars; 5 points and five stars but no rising-star perk; or
                // enough points while PlayerOfferedValue is false. Everything else is treated as
                // too few crystals and offers the shop.
                if ((_trainingPanel.AssignedPerkPoints == 5 && _trainingPanel.CurrentAthleteAverageStars() != 5)
                    || (_trainingPanel.AssignedPerkPoints == 5 && _trainingPanel.CurrentAthleteAverageStars() == 5 && !Apps.Safe.Database.GetAthleteHasRisingStarPerk(_trainingPanel.CurrentItemId))
                    || (_trainingPointsInfo.Points >= perkUpgradePrice2 && !_trainingPanel.PlayerOfferedValue()))
                {
                    // A shown level of 5 is displayed as 6 in the XTOLVLX text. Other levels are
                    // shown as they are.
                    int neededStarNumber = DB.Athlete.GetShownRisingStarLevel(_trainingPanel.CurrentItemId);
                    if (neededStarNumber == 5)
                    {
                        neededStarNumber += 1;
                    }

                    string top = Loc.GetText(LocKey.XTOLVLX, _trainingPanel.CurrentAthleteName(), neededStarNumber.ToStringInvariant());
                    top = $"<font face='fv_rounded_bold'>{top}</font>";

                    string bottom = $"<font size='20'>{Loc.GetText(LocKey.TO_LVL_ON_GAMERS_PROFILE, Loc.GetText(LocKey.GamerProfile))}</font>";

                    string text = Loc.GetText(LocKey.ASK_TO_UPGRADE_ATHLETE, top, bottom);
                    // Confirming the prompt runs ConfirmTraining, which checks the same conditions
                    // again.
                    ShowConfirmPopup(text, ConfirmTraining);
                }
                else
                {
                    ShowConfirmPopup(Loc.GetTextDefault(LocKey.NOT_ENOUGH_CRYSTALS_DEFAULT, LocKey.NOT_ENOUGH_CRYSTALS, LocKey.GETMORE_CRYSTALS_BUTTON), OpenShop);
                }
            }
        }

        /// <summary>
        /// Evolution needs the athlete's maximum stat points to be no more than both the largest
        /// and the smallest entry of perkStatsAssigns. Since the smallest entry can't exceed the
        /// largest, this comes down to every entry reaching that maximum. With a maximum of 20,
        /// assignments {20, 25, 20} pass and {20, 25, 19} fail.
        /// </summary>
        private void EvolveAthlete(Object obj)
        {
            if ((Apps.Safe.Database.GetAllAthleteStatPointsMax(_trainingPanel.CurrentItemId) <= Root.training_menu.perkStat.perkStatsAssigns.Max(average => average))
                && (Apps.Safe.Database.GetAllAthleteStatPointsMax(_trainingPanel.CurrentItemId) <= Root.training_menu.perkStat.perkStatsAssigns.Min(min => min)))
            {
                // The price compared here is PriceDifference, not perkUpgradePrice2.
                if (_trainingPointsInfo.Points >= _trainingPanel.PriceDifference)
                {
                    // The confirmation is queued before the display swap, which hides the points
                    // info and plays the career progress add animation.
                    CommandManager.AddCommand(EvolveButtonPressedConfirmation);
                    CommandManager.AddCommand(() =>
                    {
                        _trainingPointsInfo.visible = false;
                        _careerProgress.visible = true;
                        _careerProgress.PlayAdd();
                    });
                }
                else
                {
                    string text = Loc.GetTextDefault(LocKey.NOT_ENOUGH_CRYSTALS_DEFAULT, LocKey.NOT_ENOUGH_CRYSTALS, LocKey.GETMORE_CRYSTALS_BUTTON);
                    ShowConfirmPopup(text, OpenShop);
                }
            }
            else
            {
                // The failure popup gets the pitcher-stats visibility and the two comparison
                // results as separate values.
                displaypopup(new TrainingPopupPreEvolvePerkFail(Root.training_menu.pitcherStats.visible, Apps.Safe.Database.GetAllAthleteStatPointsMax(_trainingPanel.CurrentItemId) <= Root.training_menu.perkStat.perkStatsAssigns.Max(average => average), Apps.Safe.Database.GetAllAthleteStatPointsMax(_trainingPanel.CurrentItemId) <= Root.training_menu.perkStat.perkStatsAssigns.Min(min => min)));
            }
        }

        private void TrackStarsSpent(int spent, bool evolve)
        {
        }

        /// <summary>
        /// Spent points are set to the new count before the bridge replies. A reply other than
        /// AckOk sets them back by one and writes that value to the database. The cost rule matches
        /// UpgradePerk: 1 below 5 points, the evolution price at 5 with five average stars,
        /// otherwise 0. That cost is what TransactionComplete records.
        /// </summary>
        private void SaveAssignedPoints(object obj)
        {
            _trainingPanel.CurrentAthletePointsSpent = _trainingPanel.AssignedPerkPoints;
            int cost = 0;
            if (_trainingPanel.AssignedPerkPoints < 5)
            {
                cost = 1;
            }
            if (_trainingPanel.AssignedPerkPoints == 5 && _trainingPanel.CurrentAthleteAverageStars() == 5)
            {
                cost = DB.Evolution.GetEvolutionPrice(Apps.Safe.Database, _trainingPanel.CurrentItemId, av =>
                {
                    if (av.RisingStarPerkPrice != null) return av.RisingStarPerkPrice.Value; // priority for perk price
                    return av.Price;
                });
            }
            BridgeProxyComponent.Safe.Bridge.SendBridgeMessage(new MessageChangeAssignedPerkPoints(_trainingPanel.CurrentItemId, _trainingPanel.AssignedPerkPoints),
                (bridgeMessage, data) =>
                {
                    if (bridgeMessage == Bridge.Message.AckOk)
                    {
                        _trainingPanel.SetTrainingCardData(false);
                        _trainingPanel.TrainingList.UpdateItemDisplay();
                        // Perk analytics fire only below 5 points. The rising-star arrival is
                        // logged only at 5 with five average stars, so other counts log neither.
                        if (_trainingPanel.AssignedPerkPoints < 5)
                        {
                            analyticsHelper.Training(_trainingPanel.AthletesGamertags[_trainingPanel.CurrentItemId], "Perk Upgrade");
                            analyticsHelper.TrainingDetail(_trainingPanel.AthletesGamertags[_trainingPanel.CurrentItemId], _trainingPanel.AssignedPerkPoints, "Train Perk");
                            PopupSubjAnalytics.Safe.ArrivedAt(PopupSubjAnalytics.Via.Menu, PopupSub.JwPopupSubject.AthletePerk(_trainingPanel.CurrentItemId.ToString()));
                        }
                        if (_trainingPanel.AssignedPerkPoints == 5 && _trainingPanel.CurrentAthleteAverageStars() == 5)
                        {
                            PopupSubjAnalytics.Safe.ArrivedAt(PopupSubjAnalytics.Via.Menu, PopupSub.JwPopupSubject.AthleteEvolve(_trainingPanel.CurrentItemId, "RisingStarsPerk"));
                        }
                        _trainingPointsInfo.TransactionComplete(Analytics.Action.UpgradeStar, spent: cost);
                    }
                    else
                    {
                        // The rollback subtracts exactly one because UpgradePerk, which queues
                        // this save, adds a single point first.
                        _trainingPanel.CurrentAthletePointsSpent = _trainingPanel.AssignedPerkPoints - 1;
                        Apps.Safe.Database.SetChangedAthleteAttributePointsSpent(_trainingPanel.CurrentItemId, _trainingPanel.CurrentAthletePointsSpent);
                    }
                }
            );
        }

        /// <summary>
        /// At 5 points it shows the rising-star perk and pins both assigned and spent points at 5.
        /// Any other count shows the personal perk.
        /// </summary>
        private void CheckFocusAfterConfirmPressed()
        {
            if (_trainingPanel.AssignedPerkPoints == 5)
            {
                ShowRisingStarPerk(_trainingPanel.CurrentItemId, _trainingPanel.CurrentAthleteNextTierId());
                _trainingPanel.AssignedPerkPoints = 5;
                _trainingPanel.CurrentAthletePointsSpent = 5;
                _trainingPanel.CurrentAthleteAverageStars();
                _trainingPointsInfo.UpdateDisplay();
            }
            else
            {
                ShowPersonalPerk(_trainingPanel.CurrentItemId);
            }
        }

        /// <summary>
        /// Uses the same split as CheckFocusAfterConfirmPressed, but the ranking focus moves to the
        /// given index only in the 5-point branch.
        /// </summary>
        private void CheckFocusAfterIncreasePressed(int index)
        {
            if (_trainingPanel.AssignedPerkPoints == 5)
            {
                perkStat.focusOnRanking(index);
                ShowRisingStarPerk(_trainingPanel.CurrentItemId, _trainingPanel.CurrentAthleteNextTierId());
                _trainingPanel.AssignedPerkPoints = 5;
                _trainingPanel.CurrentAthletePointsSpent = 5;

                _trainingPanel.CurrentAthleteAverageStars();
                _trainingPointsInfo.UpdateDisplay();
            }
            else
            {
                ShowPersonalPerk(_trainingPanel.CurrentItemId);
            }
        }

        /// <summary>
        /// Focus moves only in the below-5 branch, after the personal perk is shown. A count of 5
        /// or more shows the rising-star perk without moving focus.
        /// </summary>
        private void CheckFocusAfterDecreasePressed(int index)
        {
            if (_trainingPanel.AssignedPerkPoints < 5)
            {
                ShowPersonalPerk(_trainingPanel.CurrentItemId);
                perkStat.focusOnRanking(index);
            }
            else
            {
                ShowRisingStarPerk(_trainingPanel.CurrentItemId, _trainingPanel.CurrentAthleteNextTierId());
            }
        }

        /// <summary>
        /// Clamps AssignedPerkPoints to what the athlete can take next, refreshes the points
        /// display and then prices the final count into perkUpgradePrice2. Callers set
        /// AssignedPerkPoints to the athlete's spent points before calling.
        /// </summary>
        private void ResetAssignedPoints()
        {
            DB.Tier.ID currentAthleteTier;
            DB.Athlete.ID currentAthleteID = _trainingPanel.CurrentItemId;

            currentAthleteTier = Apps.Safe.Database.GetAthleteAttributeTierID(currentAthleteID);

            // Complete RisingStar Early
            int completedPerks = Apps.Safe.Database.GetAthleteAttributeCompletedPerks(currentAthleteID);
            // Completed perks count toward stars. When regular average stars plus completed perks
            // reach 5, the athlete moves to the next tier at once, assigned becomes 5, spent
            // becomes 0 and the rising-star start time is stored. For example, 3 regular stars and
            // 2 completed perks trigger this; 3 and 1 do not.
            if (Apps.Safe.Database.GetAthleteRegularAverageStars(currentAthleteID) + completedPerks >= 5)
            {
                var api = Apps.Safe.Database;
                api.SetChangedAthleteAttributeTierID(currentAthleteID, api.GetNextTierId(currentAthleteTier));
                _trainingPanel.AssignedPerkPoints = 5;
                _trainingPanel.CurrentAthletePointsSpent = 0;
                Apps.Safe.Database.SetChangedAthleteAttributeRisingStarProcStartTime(currentAthleteID, api.GetRisingStarStartTime(currentAthleteID));
            }

            switch (_trainingPanel.AssignedPerkPoints)
            {
                case 5:
                    var currTier = Apps.Safe.Database.GetAthleteAttributeTierID(currentAthleteID);
                    int assignableStars = Athlete.GetNextAverageStars(Apps.Safe.Database.GetAthleteStatPointsMax(currentAthleteID)) - Athlete.GetCurrentAverageStars(Apps.Safe.Database.GetAthleteStatPointsSpent(currentAthleteID));
                    assignableStars = Mathf.Max(0, assignableStars);

                    var nextAverageStars = Database.Safe.GetAthleteAvgStarsAtRanking(currentAthleteID, Apps.Safe.Database.GetNextTierId(currTier));
                    // From here assignableStars is the larger of a tier cap and the current
                    // average stars from max stat points. In the Team tier the cap is the team's
                    // max average stars minus one. Otherwise it is the start stars of the next
                    // tier's ranking plus 3, so a start of 2 gives a cap of 5.
                    assignableStars = Mathf.Max(
                        currTier == DB.Tier.ID.Team
                            ? DB.Progress.GetMaxAverageStarsFor(Apps.Safe.Database,
                                Game.BBRPlayerProfileData.Safe.ProgressItems, Apps.Safe.Database.GetAthleteTeamId(currentAthleteID)) - 1
                            : DB.Athlete.GetAverageStarsAtStart(nextAverageStars) + 4 - 1,
                        Athlete.GetCurrentAverageStars(Apps.Safe.Database.GetAthleteStatPointsMax(currentAthleteID)));
                    // The new count is the smaller of two terms. The first is the star gain from
                    // adding assignableStars, plus 5, minus the stars of the ranking's starting
                    // stat cost; it is floored at 5 before completed perks are subtracted, so with
                    // 2 completed perks it is never below 3. The second term is roundDown of the
                    // current count plus assignableStars.
                    _trainingPanel.AssignedPerkPoints = Mathf.Min(
                        Math.Max(Athlete.GetCurrentAverageStars(_trainingPanel.AssignedPerkPoints + assignableStars) + 5 - Athlete.GetCurrentAverageStars(
                            Database.Safe.GetStatCostsForStars(Database.Safe.GetAverageStarsAtStart(Database.Safe.GetAthleteAvgStarsAtRanking(currentAthleteID, currentAthleteTier)))), 5) -
                        completedPerks,
                        roundDown(_trainingPanel.AssignedPerkPoints + assignableStars, 5));
                    break;

                default:
                    // The count ends as the smaller of a floor term and a ceiling term. The
                    // ceiling is the larger of the next tier's ranking stars less completed perks
                    // and the current count. The floor term is the larger of two values, each less
                    // completed perks: the stars from one more regular star minus current stars
                    // and BaseStarAssignStats, and the smaller of current stars plus 5 and the
                    // ranking's starting stars.
                    _trainingPanel.AssignedPerkPoints = Mathf.Min(
                        Mathf.Max(
                            Athlete.GetCurrentAverageStars(Apps.Safe.Database.GetAthleteRegularAverageStars(currentAthleteID) + 1) -
                            (Mathf.Max(Athlete.GetCurrentAverageStars(Apps.Safe.Database.GetAthleteRegularAverageStars(currentAthleteID)), 0) +
                             GlobalData.Instance().AthleteGlobalData.BaseStarAssignStats) - completedPerks,
                            Mathf.Min(
                                (Athlete.GetCurrentAverageStars(Apps.Safe.Database.GetAthleteRegularAverageStars(currentAthleteID)) + 5) - completedPerks,
                                Athlete.GetCurrentAverageStars(
                                    Apps.Safe.Database.GetStatCostsForStars(Database.Safe.GetAverageStarsAtStart(Database.Safe.GetAthleteAvgStarsAtRanking(currentAthleteID, currentAthleteTier)))) - completedPerks)),
                        Mathf.Max(
                            Apps.Safe.Database.GetAthleteAvgStarsAtRanking(currentAthleteID, Apps.Safe.Database.GetNextTierId(currentAthleteTier)) - completedPerks,
                            _trainingPanel.AssignedPerkPoints));

                    int statsCount = Apps.Safe.Database.GetNumAthleteAttributeStatsForPitcherAthlete(currentAthleteID);

                    // For pitchers whose stat count equals PitcherFrameNum, a count that rounds to
                    // 1 when divided by 25 (13 through 37) is cut to 1. A count of 12 gives 0.48
                    // and 38 gives 1.52, so both stay as they are.
                    if (statsCount == AthleteTrainingCard.PitcherFrameNum && Mathf.RoundToInt(_trainingPanel.AssignedPerkPoints / 25f) == 1)
                    {
                        _trainingPanel.AssignedPerkPoints = 1;
                    }

                    break;
            }

            _trainingPointsInfo.UpdateDisplay();
            // Priced last, so the price matches the final clamped count.
            perkUpgradePrice2 = PriceManager.Safe.GetTrainingPrice(_trainingPanel.AssignedPerkPoints);
        }

        /// <summary>
        /// The increase is capped at maxStars: assigned 3 with maxStars 4 becomes 4, and 4 stays 4.
        /// current is one-based, so current - 1 is the ranking index to focus.
        /// </summary>
        private void TrainingCard_AthletePerkIncreased(int current, int assigned, int maxStars)
        {
            _trainingPanel.AssignedPerkPoints = Mathf.Min(maxStars, assigned + 1);
            _trainingPanel.SetTrainingCardData(false);
            CheckFocusAfterIncreasePressed(current - 1);
        }

        /// <summary>
        /// The decrease never goes below current: current 2 with assigned 3 gives 2, and assigned 2
        /// stays 2.
        /// </summary>
        private void TrainingCard_AthletePerkDecreased(int current, int assigned, int maxStars)
        {
            _trainingPanel.AssignedPerkPoints = Mathf.Max(current, assigned - 1);
            _trainingPanel.SetTrainingCardData(false);
            CheckFocusAfterDecreasePressed(current - 1);
        }

        private void TrainingCard_AthleteStatIncreased(Game.AthleteAttributeType athleteStatType)
        {
            // Batters index from BattingPower. For pitchers, BattingPower itself maps to 5, and
            // other types index from PitchingControl.
            int index = _trainingPanel.Batter
                ? athleteStatType - Game.AthleteAttributeType.BattingPower
                : athleteStatType - Game.AthleteAttributeType.BattingPower == 0 ? 5 : athleteStatType - Game.AthleteAttributeType.PitchingControl;
            perkStat.focusOnRanking(index);
            _trainingPanel.SetTrainingCardData(false);
            perkStat.SetPerkStatAssins(_trainingPanel.PerkStatsAssigns);
        }

        /// <summary>
        /// Uses the same stat-to-index mapping as the increase handler, so a batter's BattingPower
        /// is index 0 and a pitcher's is 5.
        /// </summary>
        private void TrainingCard_AthleteStatDecreased(Game.AthleteAttributeType athleteStatType)
        {
            int index = _trainingPanel.Batter
                ? athleteStatType - Game.AthleteAttributeType.BattingPower
                : athleteStatType - Game.AthleteAttributeType.BattingPower == 0 ? 5 : athleteStatType - Game.AthleteAttributeType.PitchingControl;
            perkStat.focusOnRanking(index);
            _trainingPanel.SetTrainingCardData(false);
            perkStat.SetPerkStatAssins(_trainingPanel.PerkStatsAssigns);
        }

        private void UpdateAthleteAverageStars()
        {
            _trainingPointsInfo.UpdateDisplay();
        }

        /// <summary>
        /// With no athlete selected, only SetNonSelection runs. Otherwise the handler works in this
        /// order: it picks the evolve label, relabels the stat rows for batters or pitchers, rounds
        /// spent points up, clamps and prices them in ResetAssignedPoints, then refreshes the card,
        /// the pitches and the training points.
        /// </summary>
        private void TrainingList_SelectionChanged(int index)
        {
            pitcherStats.visible = false;

            if (_trainingPanel.CurrentItemId == DB.Athlete.ID.AthleteNone)
            {
                _trainingPanel.SetNonSelection();
            }
            else
            {
                if (_trainingPanel.CurrentItemId != DB.Athlete.ID.AthleteNone)
                {
                    // Label choice starts at 61 by default. An athlete that fits the current
                    // progress criteria switches to 58 only at 5 points with five average stars.
                    // One that does not fit starts at 58 and becomes 96 if it is relevant to the
                    // stage's game mode. 127 overrides both when batters are shown at five average
                    // stars or pitchers at four.
                    _evolveButton.LocKey = 61;
                    if (DB.Progress.AthleteFitsCurrentProgressCriteria(Apps.Safe.Database, _trainingPanel.CurrentItemId,
                        Game.BBRPlayerProfileData.Safe.ProgressItems))
                    {
                        if (_trainingPanel.AssignedPerkPoints == 5 && _trainingPanel.CurrentAthleteAverageStars() == 5)
                        {
                            _evolveButton.LocKey = 58;
                        }
                    }
                    else
                    {
                        _evolveButton.LocKey = 58;

                        var stage = DB.Progress.GetCurrentDifferentTargetStage(Apps.Safe.Database, Apps.Safe.Player.ProgressItems);
                        if (Apps.Safe.Database.IsAthleteRelevantToGameMode(_trainingPanel.CurrentItemId, stage.gameMode))
                        {
                            _evolveButton.LocKey = 96;
                        }

                        if (_trainingPanel.BattersShown && Apps.Safe.Database.GetAthleteAttributeAverageStars(_trainingPanel.CurrentItemId) == 5)
                        {
                            _evolveButton.LocKey = 127;
                        }
                        else if (!_trainingPanel.BattersShown && Apps.Safe.Database.GetAthleteAttributeAverageStars(_trainingPanel.CurrentItemId) == 4)
                        {
                            _evolveButton.LocKey = 127;
                        }
                    }
                }

                if (_trainingPanel.Batter)
                {
                    pitcherStats.visible = false;
                    var statsNames =
                        Enums.Stats.batterStatNames.Select(s => Loc.GetText(s.Key));
                    // Zip stops at the shorter sequence, so only as many rows are relabelled as
                    // there are both perk rows and stat names.
                    foreach (var (perk, stat) in perkStat.perkStatsAssins.Zip(statsNames, (l, r) => (l, r)))
                    {
                        perk.name_txt.name_txt.text = Loc.GetFancyStatName(stat);
                    }
                }
                else
                {
                    pitcherStats.visible = true;
                    var statsNames =
                        Enums.Stats.pitcherStatNames.Select(s => Loc.GetText(s.Key));
                    foreach (var (perk, stat) in perkStat.perkStatsAssins.Zip(statsNames, (l, r) => (l, r)))
                    {
                        perk.name_txt.name_txt.text = Loc.GetFancyStatName(stat);
                    }
                }

                Update3dModel(_trainingPanel.CurrentItemId);
                // Spent points are rounded up to the next multiple of 5, moving on even from an
                // exact multiple: 7 gives 10, 10 gives 15 and 0 gives 5. Only
                // SetAssignedPointsDirect receives that total. AssignedPerkPoints keeps the spent
                // value for ResetAssignedPoints.
                _trainingPanel.AssignedPerkPoints = Apps.Safe.Database.GetAthleteStatPointsSpent(_trainingPanel.CurrentItemId);
                int IgnoredAssigned = _trainingPanel.AssignedPerkPoints / 5;
                int Remainder = (IgnoredAssigned + 1) * 5 - _trainingPanel.AssignedPerkPoints;
                int Total = _trainingPanel.AssignedPerkPoints + Remainder;
                _trainingPanel.SetAssignedPointsDirect(Total);

                ResetAssignedPoints();

                perkStat.SetPerkStatAssins(_trainingPanel.PerkStatsAssigns);
                _trainingPanel.AssignedPerkPoints = Compatible5Stars(_trainingPanel.AssignedPerkPoints);

                _trainingPanel.SetTrainingCardData();

                if (!_trainingPanel.Batter)
                {
                    // Pitchers share one assignment: the entry at roundDown of the count with 5 is
                    // copied into the first five slots. PerkStatsAssigns must therefore hold at
                    // least five entries, and that index must be in range. When the entry's
                    // starting average stars equal the athlete's max, the pitcher stats hide and
                    // the max-level text shows.
                    var j = _trainingPanel.PerkStatsAssigns[roundDown(_trainingPanel.AssignedPerkPoints, 5)];
                    for (int k = 0; k < 5; k++)
                    {
                        _trainingPanel.PerkStatsAssigns[k] = j;
                    }
                    var i = DB.Athlete.GetAverageStarsAtStart(j);
                    if (i == _trainingPanel.CurrentAthleteMaxAverageStars())
                    {
                        pitcherStats.visible = false;
                        perkStat.maxLevel_txt.text = Loc.GetText(LocKey.MAX_LEVEL);
                    }
                }

                _trainingPanel.CurrentAthleteAverageStars();

                // Pitch icons come from the bridge's available-pitches list each time the
                // selection changes.
                pitcherStats.SetPitches(PitchControlsData.GetPitchControlsData(
                    BridgeProxyComponent.Safe.Bridge,
                    PitchControlsData.PitchDataListType.AvailablePitches
                ));

                perkStat.SetTrainingPoints(_trainingPanel.CurrentItemId, _trainingPanel.AssignedPerkPoints);
            }
        }

        /// <summary>
        /// Returns early when the panel is already hidden, so pausedFocusedTyping is set only when
        /// the panel was visible. Callers that need it cleared set it themselves afterwards.
        /// </summary>
        private void HidePerkData()
        {
            if (!perkStat.visible)
            {
                return;
            }
            perkStat.pausedFocusedTyping = true;
            perkStat.visible = false;
            pitcherStats.visible = false;
            _perkTip.visible = false;
            _perkTipText.visible = false;
        }

        /// <summary>
        /// Puts the tier's swap image on the assignment slot at roundDown of the count with 5. It
        /// picks RISING_STAR for the Normal tier and SUPERSTAR otherwise. The tip depends on
        /// regular average stars: below 5 it says the perk gives all five stars, and at 5 or more
        /// it says evolve is unlocked. The five stat rows are then relabelled.
        /// </summary>
        private void ShowRisingStarPerk(DB.Athlete.ID athleteId, DB.Tier.ID tierId)
        {
            string swapGIFPath = CurrentSwapGIFPath(tierId);
            Texture perkGIF = Library.GetTexture(swapGIFPath);
            perkStat.perksAssigns[roundDown(_trainingPanel.AssignedPerkPoints, 5)].SetAssign(perkGIF);

            string perkTipLocString = Loc.GetText(tierId == DB.Tier.ID.Normal ? LocKey.RISING_STAR : LocKey.SUPERSTAR);
            if (Apps.Safe.Database.GetAthleteRegularAverageStars(athleteId) < 5)
            {
                SetPerkTipText(Loc.GetText(LocKey.RISING_STAR_PERK_GIVES_ALL_5_STARS_SHORT, perkTipLocString));
            }
            else
            {
                SetPerkTipText(Loc.GetText(LocKey.RISING_STAR_PERK_EVOLVE_UNLOCKED, perkTipLocString));
            }

            perkStat.perkStatSpeed.name_txt.name_txt.text = Loc.GetFancyStatName(Enums.Stats.speed);
            perkStat.perkStatRun.name_txt.name_txt.text = Loc.GetFancyStatName(Enums.Stats.run);
            perkStat.perkStatThrow.name_txt.name_txt.text = Loc.GetFancyStatName(Enums.Stats.arm);
            perkStat.perkStatHustle.name_txt.name_txt.text = Loc.GetFancyStatName(Enums.Stats.hustle);
            perkStat.perkStatDurability.name_txt.name_txt.text = Loc.GetFancyStatName(Enums.Stats.durability);
        }

        /// <summary>
        /// Clears the image on the same assignment slot that ShowRisingStarPerk sets, shows the
        /// bonus info tip and re-applies the name alignment and holder offset.
        /// </summary>
        private void ShowPersonalPerk(DB.Athlete.ID athleteId)
        {
            perkStat.perksAssigns[roundDown(_trainingPanel.AssignedPerkPoints, 5)].SetAssign(null);

            SetPerkTipText(Loc.GetText(LocKey.TRAINING_POINTS_BONUS_INFO));

            SetAlignOfPerkStatName();
        }

        /// <summary>
        /// Rebuilds the tip from scratch, one paragraph per newline-separated piece. In each
        /// paragraph, the text between the first and last double asterisks is appended in the
        /// highlight format and the rest in the default one, so the asterisks themselves never
        /// appear. The font then shrinks until the text fits.
        /// </summary>
        private void SetPerkTipText(string text)
        {
            _perkTipText.text = default;

            string fontFace = FontManager.Instance().GetFont(FontName.fv_rounded_reg);
            // Localizations that use the Chinese font swap both formats to that face.
            if (FontManager.Instance().LocalizationUsesChineseFont())
            {
                fontFace = FontManager.Instance().GetFont(FontName.FOT_RodinBokutoh_DB);
            }

            TextFormat htmlHighlightFormat = new TextFormat
            {
                color = (uint)0x23FA1C,
                font = fontFace
            };

            TextFormat htmlDefaultFormat = new TextFormat
            {
                color = (uint)0xFFFFFF,
                font = fontFace
            };

            string[] paragraphs = text.Split('\n');
            foreach (string p in paragraphs)
            {
                if (_perkTipText.getLineCount() != 1)
                {
                    _perkTipText.appendText("\n");
                }
                // The pattern is greedy. In 'a **x** and **y** b' the highlight is 'x** and **y',
                // with 'a ' before it and ' b' after it.
                var matches = Regex.Match(p, @"\*\*(.+)\*\*", RegexOptions.Compiled);

                if (matches.Success)
                {
                    _perkTipText.defaultTextFormat = htmlDefaultFormat;

                    string preText = p.Substring(0, matches.Index);
                    if (preText.Length > 0)
                    {
                        _perkTipText.appendText(preText);
                    }

                    _perkTipText.defaultTextFormat = htmlHighlightFormat;

                    _perkTipText.appendText(matches.Groups[1].Value);

                    _perkTipText.defaultTextFormat = htmlDefaultFormat;

                    string postText = p.Substring(matches.Index + matches.Length);
                    if (postText.Length > 0)
                    {
                        _perkTipText.appendText(postText);
                    }
                    continue;
                }

                _perkTipText.defaultTextFormat = htmlDefaultFormat;
                _perkTipText.appendText(p);
            }

            // The post-decrement applies each size before lowering it. Starting from 25, if 25 and
            // 24 are too tall and 23 fits, 23 is applied and the loop ends. autoSize LEFT lets the
            // measured height follow the content.
            int fontSize = _initialPerkTipFontSize;
            _perkTipText.autoSize = TextFieldAutoSize.LEFT;
            int height;
            do
            {
                _perkTipText.setTextFormat(new TextFormat { size = fontSize-- });
                height = (int)_perkTipText.height;
            } while (height > _perkTipText.getField().getMaxHeight());
            _perkTipText.visible = true;
        }

        private void Reset()
        {
        }

        private void SetTitle()
        {
            _menuTitle.SetText(Loc.GetFancyStatName(Loc.GetText(LocKey.CUSTOMIZE_ATHLETE)));
        }

        /// <summary>
        /// If an athlete is selected, its spent points are reloaded and the rising-star perk is
        /// drawn before the panel is hidden. The list is then rebuilt from trainable batters or
        /// pitchers according to _athleteFilters, and the first entry is selected and scrolled to.
        /// Finally the perk panel switches to batter or pitcher mode according to the panel's
        /// BattersShown.
        /// </summary>
        private void AthleteFilters_FilterChanged(bool battersShown)
        {
            if (_trainingPanel.CurrentItemId != DB.Athlete.ID.AthleteNone)
            {
                _trainingPanel.AssignedPerkPoints = Apps.Safe.Database.GetAthleteStatPointsSpent(_trainingPanel.CurrentItemId);
                ShowRisingStarPerk(_trainingPanel.CurrentItemId, _trainingPanel.CurrentAthleteNextTierId());
            }
            HidePerkData();
            perkStat.pausedFocusedTyping = false;
            _trainingPanel.TrainingList.ResetListAndRemoveAllItems();
            _trainingPanel.Athletes = _athleteFilters.BattersShown
                ? Database.Safe.TrainableBattersForPlayer()
                : Database.Safe.TrainablePitchersForPlayer();
            _trainingPanel.TrainingList.PopulateList();
            _trainingPanel.TrainingList.selection = 0;
            _trainingPanel.TrainingList.scrollToSelection();

            switch (_trainingPanel.BattersShown)
            {
                case true:
                    perkStat.SetBattersOnly();
                    break;

                default:
                    perkStat.SetPitchersOnly();
                    break;
            }
        }

        /// <summary>
        /// Touches on the tapped holder are disabled. Perk data closes only when the tap did not
        /// land on a PerkStatTraining.
        /// </summary>
        private void TrainingMenu_TouchTap(Object sender, TouchEventArgs touchEvent)
        {
            (sender as MovieClip)?.disableTouches();
            if (touchEvent.currentTarget is not PerkStatTraining perkStatObject)
            {
                perkStatObject = null;
            }
            BackStateInfo newBackState = new BackState(this, false);
            if (perkStatObject == null)
            {
                HidePerkData();
                perkStat.pausedFocusedTyping = false;
            }
        }

        private void GoBack(Object obj)
        {
            MenuController.Safe.Show<MainMenu>(MenuController);
        }

        /// <summary>
        /// Uses the same gate as UpgradePerk: enough points for perkUpgradePrice2, and
        /// PlayerOfferedValue true. Queued in order: the pre-flash step, the panel save whose
        /// callback logs analytics and refreshes, then the focus check. The else branch mirrors
        /// UpgradePerk's prompts, and accepting the upgrade prompt calls this method again.
        /// </summary>
        private void ConfirmTraining(Object obj)
        {
            if (_trainingPointsInfo.Points >= perkUpgradePrice2 && _trainingPanel.PlayerOfferedValue())
            {
                CommandManager.AddCommand(ConfirmButtonPressedBeforeFlash);
                CommandManager.AddCommand(() =>
                {
                    _trainingPanel.SaveAssignedPoints(() =>
                    {
                        analyticsHelper.Training(_trainingPanel.AthletesGamertags[_trainingPanel.CurrentItemId], "Perk Upgrade");
                        analyticsHelper.TrainingDetail(_trainingPanel.AthletesGamertags[_trainingPanel.CurrentItemId], _trainingPanel.AssignedPerkPoints, "Train Perk");
                        PopupSubjAnalytics.Safe.ArrivedAt(PopupSubjAnalytics.Via.Menu, PopupSub.JwPopupSubject.AthletePerk(_trainingPanel.CurrentItemId.ToString()));
                        // The transaction log is queued from inside the save callback, so it runs
                        // after that callback, and it logs the assigned count as Amount.
                        CommandManager.AddCommand(() =>
                        {
                            AnalyticsCaster.LogTransaction(new CrystalReward
                            {
                                Item = DB.Item.Get(DB.Progress.MainProgressTargetId).Name,
                                Action = Analytics.Action.UpgradeStar,
                                Amount = _trainingPanel.AssignedPerkPoints,
                                Where = "TrainingMenu",
                                What = DB.Item.GetRoot(DB.Progress.MainProgressTargetId).ID.ToString(),
                            }.WithProperties(new Dictionary<string, object>
                            {
                                {"Player id" , Apps.Safe.Player.UserId},
                                {"Level Name", GameModeManager.Safe.currentModeLoc.key.ToString()},
                                {"Player athletes", DB.Player.Safe.Athletes.Select(x => Database.UtilityMethods.GetAthleteNameString(x)).ToCsv()},
                            }));
                        });
                        _trainingPanel.SetTrainingCardData(false);
                        _trainingPointsInfo.TransactionComplete(Analytics.Action.UpgradeStar);
                    });
                });
                CommandManager.AddCommand(CheckFocusAfterConfirmPressed);
            }
            else
            {
                if ((_trainingPanel.AssignedPerkPoints == 5 && _trainingPanel.CurrentAthleteAverageStars() != 5)
                    || (_trainingPanel.AssignedPerkPoints == 5 && _trainingPanel.CurrentAthleteAverageStars() == 5 &&
                    !Apps.Safe.Database.GetAthleteHasRisingStarPerk(_trainingPanel.CurrentItemId))
                    || (_trainingPointsInfo.Points >= perkUpgradePrice2 && !_trainingPanel.PlayerOfferedValue()))
                {
                    int neededStarNumber = DB.Athlete.GetShownRisingStarLevel(_trainingPanel.CurrentItemId);
                    if (neededStarNumber == 5)
                    {
                        neededStarNumber += 1;
                    }

                    string top = Loc.GetText(LocKey.XTOLVLX, _trainingPanel.CurrentAthleteName(), neededStarNumber.ToStringInvariant());
                    top = $"<font face='fv_rounded_bold'>{top}</font>";

                    string bottom = $"<font size='20'>{Loc.GetText(LocKey.TO_LVL_ON_GAMERS_PROFILE, Loc.GetText(LocKey.GamerProfile))}</font>";

                    string text = Loc.GetText(LocKey.ASK_TO_UPGRADE_ATHLETE,
                        top,
                        bottom);

                    ShowConfirmPopup(text,
                        ConfirmTraining
                    );
                }
                else
                {
                    ShowConfirmPopup(Loc.GetTextDefault(LocKey.NOT_ENOUGH_CRYSTALS_DEFAULT, LocKey.NOT_ENOUGH_CRYSTALS, LocKey.GETMORE_CRYSTALS_BUTTON),
                        OpenShop);
                }
            }
        }

        /// <summary>
        /// FinishTraining gets ConfirmButtonPressedAfterFlash as its completion callback. The card
        /// refresh and the button animation swap happen right away.
        /// </summary>
        private void ConfirmButtonPressedBeforeFlash(object data)
        {
            _trainingPanel.FinishTraining(ConfirmButtonPressedAfterFlash);
            _trainingPanel.SetTrainingCardData(false);
            _perkUpgradeButton.StopAnimation();
            _confirmButton.Animate();
        }

        private void OpenShop(object obj)
        {
            Actions.CloseFirstInPipelineThenOpenShop(null);
        }

        /// <summary>
        /// Skips sending while another MessageChangeToNextTier is being processed, and handles the
        /// reply only once none is pending. On AckOk, the current popup is shown again after the
        /// confirm popup is hidden, the audio plays and the spent PriceDifference is recorded. The
        /// refresh commands are queued whatever the reply.
        /// </summary>
        private void EvolveButtonPressedConfirmation(object obj)
        {
            bool isOngoing = Bridge.Safe.IsProcessingMessage(typeof(MessageChangeToNextTier));
            if (!isOngoing)
            {
                BridgeProxyComponent.Safe.Bridge.SendBridgeMessage(new MessageChangeToNextTier(_trainingPanel.CurrentItemId),
                    (bridgeMessage, data) =>
                    {
                        isOngoing = Bridge.Safe.IsProcessingMessage(typeof(MessageChangeToNextTier));
                        if (!isOngoing)
                        {
                            if (bridgeMessage == Bridge.Message.AckOk)
                            {
                                Popup popup = Root.Safe.currentPopup;
                                HideConfirmPopup();
                                Root.Safe.displaypopup(popup);
                                Astro.AudioStream.Instance.History =
                                    Library.Get<DB.Audio>(DB.ID.audio_bl_620_congrats_star_player_unlock_library_access_vo); //bl_620_Congrats_star_player_unlock_library_access_vo
                                Astro.AudioStream.Instance.Play();
                                analyticsHelper.Training(_trainingPanel.AthletesGamertags[_trainingPanel.CurrentItemId], "Evolution");
                                _trainingPointsInfo.TransactionComplete(Analytics.Action.Evolution, spent: _trainingPanel.PriceDifference);
                                PopupSubjAnalytics.Safe.ArrivedAt(PopupSubjAnalytics.Via.Menu,
                                    PopupSub.JwPopupSubject.AthleteEvolve(_trainingPanel.CurrentItemId,
                                        _trainingPanel.CurrentAthleteNextTierId().ToString()));
                            }
                            CommandManager.AddCommand(UpdateAthleteAverageStars);
                            CommandManager.AddCommand(() => _trainingPanel.TrainingList.UpdateItemDisplay());
                            CommandManager.AddCommand(() => _careerProgress.visible = false);
                        }
                    });
            }
        }

        /// <summary>
        /// Queued with a 3000 delay once the progress bar appears. It swaps the bar back for the +
        /// button and the points info.
        /// </summary>
        private void FinishCareerProgress(object obj)
        {
            _perkUpgradeButton.visible = true;
            _careerProgress.visible = false;
            CommandManager.AddCommand(UpdateTrainingPoints);
            CommandManager.AddCommand(() => _trainingPointsInfo.visible = true);
        }

        /// <summary>
        /// Acts only at 5 points with five average stars. After the lineup update replies, the
        /// progress bar is set to alpha 0 and made visible, then set to alpha 1 after a 200 delay
        /// and finished after 3000.
        /// </summary>
        private void ConfirmButtonPressedAfterFlash(object obj)
        {
            if (_trainingPanel.AssignedPerkPoints == 5 && _trainingPanel.CurrentAthleteAverageStars() == 5)
            {
                ShowRisingStarPerk(_trainingPanel.CurrentItemId, _trainingPanel.CurrentAthleteNextTierId());
                BridgeProxyComponent.Safe.Bridge.SendBridgeMessage(new MessageUpdateLineup(Bridge.LineupSource.TrainingMenu),
                    (message, data) =>
                    {
                        SetCareerProgressData(Apps.Safe.Database, Game.BBRPlayerProfileData.Safe, Root.MainBridgeComponent.CurrentStageProgress, true);
                        _careerProgress.setAlpha(0);
                        _careerProgress.setClipX((int)Math.Round(_careerProgress.getX()));
                        CommandManager.AddCommand((Object o) => _careerProgress.setAlpha(1), null, 200);

                        _careerProgress.visible = true;
                        CommandManager.AddCommand(FinishCareerProgress, null, 3000);
                    }
                );
            }
        }

        /// <summary>
        /// Sends three bridge messages in a chain: the assigned count minus one, then the move to
        /// the next tier, then a lineup update. Each message is sent only from the previous one's
        /// callback. The cost comes from the minus-one value: assigned 3 gives 2 and costs 1, while
        /// assigned 6 gives 5 and, with five average stars, costs the evolution price. Analytics
        /// and TransactionComplete run once the first message gets AckOk, before the tier change
        /// replies.
        /// </summary>
        private void ConfirmButtonPressed(object obj)
        {
            // kill focus animation
            perkStat.focusOnRanking(AthleteTrainingPanel.ManualIndexFocus);
            // ManualFocusMode is cleared only in the fade callback at the end of the chain.
            _trainingPanel.ManualFocusMode = true;

            bool isOngoing = Bridge.Safe.IsProcessingMessage(typeof(MessageChangeAssignedPerkPoints));
            if (!isOngoing)
            {
                //athletes sent to Flash with starsAssigned = 5 aren't currently showing RisingStarEvolveButton so the Flash-end won't ask to clear RisingStar perk
                int latestAssignment = _trainingPanel.AssignedPerkPoints - 1; //we want to pull the latest assignment for the cost
                int cost = 0;
                if (latestAssignment < 5)
                {
                    cost = 1;
                }
                if (latestAssignment == 5 && _trainingPanel.CurrentAthleteAverageStars() == 5)
                {
                    cost = DB.Evolution.GetEvolutionPrice(Apps.Safe.Database, _trainingPanel.CurrentItemId, av =>
                    {
                        if (av.RisingStarPerkPrice != null) return av.RisingStarPerkPrice.Value; // priority for perk price
                        return av.Price;
                    });
                }

                var m1 = new MessageChangeAssignedPerkPoints(_trainingPanel.CurrentItemId, _trainingPanel.AssignedPerkPoints - 1);

                BridgeProxyComponent.Safe.Bridge.SendBridgeMessage(m1,
                    (bridgeMessage, data) =>
                    {
                        isOngoing = Bridge.Safe.IsProcessingMessage(typeof(MessageChangeAssignedPerkPoints));
                        if (isOngoing == false)
                        {
                            if (bridgeMessage == Bridge.Message.AckOk)
                            {
                                // The confirm button hides once the points are accepted, and its
                                // text is reset near the end of the chain.
                                _confirmButton.visible = false;

                                var m2 = new MessageChangeToNextTier(_trainingPanel.CurrentItemId);
                                BridgeProxyComponent.Safe.Bridge.SendBridgeMessage(m2,
                                    (message, o) =>
                                    {
                                        if (message != Bridge.Message.AckOk)
                                        {
                                            return;
                                        }

                                        BridgeProxyComponent.Safe.Bridge.SendBridgeMessage(new MessageUpdateLineup(Bridge.LineupSource.TrainingMenu),
                                            (_, __) =>
                                            {
                                                // fade perks to portray ranking
                                                perkStat.focusOnRanking(DB.Item.GetCurrentAverageStars(_trainingPanel.AssignedPerkPoints) - 1);
                                                SetCareerProgressData(Apps.Safe.Database, Game.BBRPlayerProfileData.Safe, Root.MainBridgeComponent.CurrentStageProgress, true);
                                                _careerProgress.setAlpha(0);
                                                _careerProgress.setClipX((int)Math.Ceiling(_careerProgress.getX()));
                                                CommandManager.AddCommand((Object arg) => _careerProgress.setAlpha(1), null, 200);

                                                SimpleFader.Ease(perkStat, 1, 0, 0.5f, () =>
                                                {
                                                    // fading is complete, allow animations again
                                                    CheckFocusAfterConfirmPressed();
                                                    _trainingPanel.ManualFocusMode = false;
                                                });

                                                _confirmButton.SetText(60);
                                                _careerProgress.visible = true;
                                                CommandManager.AddCommand(FinishCareerProgress, null, 3000);
                                            });
                                    });
                                analyticsHelper.TrainingDetail(_trainingPanel.AthletesGamertags[_trainingPanel.CurrentItemId], latestAssignment, "Train Perk");
                                analyticsHelper.Training(_trainingPanel.AthletesGamertags[_trainingPanel.CurrentItemId], "Perk Upgrade");
                                _trainingPointsInfo.TransactionComplete(Analytics.Action.UpgradeStar, spent: cost);

                                PopupSubjAnalytics.Safe.ArrivedAt(PopupSubjAnalytics.Via.Menu, PopupSub.JwPopupSubject.AthletePerk(_trainingPanel.CurrentItemId.ToString()));
                            }
                        }
                    });
            }
        }

        /// <summary>
        /// Restores the 61 label only at 5 points with five average stars, then queues the button's
        /// reappearance and its animation.
        /// </summary>
        private void FinishEvolution(object obj)
        {
            _careerProgress.visible = false;

            if (_trainingPanel.AssignedPerkPoints == 5 && _trainingPanel.CurrentAthleteAverageStars() == 5)
            {
                _evolveButton.LocKey = 61;
            }

            CommandManager.AddCommand(() => _evolveButton.visible = true);
            CommandManager.AddCommand(() => _evolveButton.Animate());
        }
    }

    public partial class CareerProgress : MovieClip
    {
        #region Fields

        public Textfield title;
        public MovieClip addAnimation;
        private float _startingValue;

        private float _startingTrend;

        #endregion Fields

        #region Functions

        public void SetName(LocId value)
        {
            title.text = Loc.GetText(value);
        }

        /// <summary>
        /// Records the current trend and add-animation frames, jumps trend to the frame for
        /// progress within min..max and addAnimation to the frame for 0, and derives DELTA, which
        /// is at least 1. When animating, both clips restart from low frames and play tweens queued
        /// with a time of 700. Otherwise addAnimation goes straight to its last frame.
        /// </summary>
        public void SetProgress(int progress, int min, int max, bool animate)
        {
            _startingValue = trend.getCurrentFrameNumber();
            _startingTrend = addAnimation.getCurrentFrameNumber();
            trend.gotoAndStop((int)Utility.GetRange(progress, min, max, 1, trend.getTotalFrames()));
            addAnimation.gotoAndStop((int)Utility.GetRange(0, 0, max, 1, addAnimation.getTotalFrames()));

            const int MIN = 1;

            int DELTA = Math.Max(Math.Abs((int)Utility.LinearTween(progress, min, max, 1 - MIN, addAnimation.getTotalFrames() - MIN)), 1);

            if (DELTA < 1)
            {
                DELTA = 1;
            }

            if (animate)
            {
                var tween = new Tween(trend, trend.getTotalFrames() - MIN, tweenFunction: Tween.linear);
                tween.setTweenHandlers(UpdateTrend, null);
                tween.setTime(700);
                trend.gotoAndStop(MIN);
                addAnimation.gotoAndStop(DELTA + MIN);
                CommandManager.AddCommand(trend.play, tween);

                var addTween = new Tween(addAnimation, addAnimation.getTotalFrames() - 50 - MIN, tweenFunction: Tween.linear);
                addTween.setTime(700);
                addTween.setTweenHandlers(FinishAdding);
                addAnimation.gotoAndStop(DELTA + MIN);
                CommandManager.AddCommand(addAnimation.play, addTween);
            }
            else
            {
                FinishAdding();
            }
        }

        /// <summary>
        /// Maps the tween position to a trend frame, converts that frame to a 1–100 percentage of
        /// trend's length and maps the percentage onto addAnimation, so the two clips advance
        /// together.
        /// </summary>
        private void UpdateTrend(Tween tween, object param)
        {
            const int MIN = 1;

            int frame = (int)Utility.LinearTween(tween.getPosition(), 0, 1, MIN, addAnimation.getTotalFrames() - MIN);

            trend.gotoAndStop(frame);
            int framePerc = (int)Utility.GetRange(frame, MIN, trend.getTotalFrames(), 1, 100);
            int addAnimationFrame = (int)Utility.LinearTween(framePerc, 1, 100, MIN, addAnimation.getTotalFrames() - MIN);
            addAnimation.gotoAndStop(addAnimationFrame);
        }

        /// <summary>
        /// Both parameters default to null, so this method serves both as a tween handler and as a
        /// direct call from SetProgress.
        /// </summary>
        private void FinishAdding(Tween tween = null, object o = null)
        {
            addAnimation.stop();
            addAnimation.gotoAndStop(addAnimation.getTotalFrames());
        }

        #endregion Functions
    }

    public partial class PitcherStats : MovieClip
    {
        #region Members

        public HUD.PitchTypeTraining stat1;
        public HUD.PitchTypeTraining stat2;
        public HUD.PitchTypeTraining stat3;
        public HUD.PitchTypeTraining stat4;

        public int pitcherStatsCount => _pitcherStatsCount;
        private List<HUD.PitchTypeTraining> pitchTypes;

        private int _pitcherStatsCount;

        #endregion Members

        #region Functions

        /// <summary>
        /// The heading counts every pitch with movement, locked ones included. Icons are shown only
        /// for unlocked pitches among the first min(pitches, icons) entries, and pitcherStatsCount
        /// counts just those.
        /// </summary>
        public void SetPitches(PitchControlsData data)
        {
            var pitches = data.WithMovement.ToList();

            string pitch = Loc.GetText(LocKey.PITCH);
            string pitches_ = Loc.GetText(LocKey.PITCHES);
            name_txt.text = $"{pitches.Count} {(pitches.Count == 1 ? pitch : pitches_)}";

            foreach (var movieClip in pitchTypes)
            {
                movieClip.visible = false;
            }

            int count = Math.Min(pitches.Count, pitchTypes.Count);

            // calculating positions

            float desired_w = 58;
            float spacing = 9;

            _pitcherStatsCount = 0;
            for (int i = 0; i < count; ++i)
            {
                if (pitches[i].unlocked == false)
                {
                    continue;
                }

                ++_pitcherStatsCount;

                HUD.PitchTypeTraining movieClip = pitchTypes[i];
                movieClip.visible = true;
                // X depends on the slot index, not on how many icons are visible, so a locked
                // pitch leaves a gap. Index 0 sits at 0, 1 at 40, 2 at 62 and 3 at 66.
                movieClip.setX((desired_w - (i + 1) * spacing) * i);
                movieClip.SetImage(pitches[i].movementId);
            }
        }

        #endregion Functions
    }
}
