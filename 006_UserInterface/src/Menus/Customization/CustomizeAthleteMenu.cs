/*
 * Per-athlete equipment screen with ten section buttons labelled from a pitcher or batter category
 * table, one shared accessories list, a 3D touch panel and an athlete info card. A section press
 * runs SelectElement, which opens that category's list and builds one card per store item. A
 * card's press handler updates the 3D scene through Update3DModelData and writes a customization
 * set with only that slot changed. lastSelection holds the open section, so pressing it again
 * closes the list. customizationSetup reopens it when AthleteCustomized fires while the menu is
 * shown. activeCardSelection ties list selection events to the last pressed card.
 */
using DB;
using Ixtarex.Engine;
using Ixtarex.Engine.Data;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Util;
using SharedComponents.UserInterface.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using UserInterface.Core;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;
using Ixtarex.Casper.Interaction;

namespace UserInterface.Menus.Customization
{
    public partial class CustomizeAthleteMenu : MenuPlus
    {
        public BackButton btnBack;
        public MenuTitle menuTitle;
        public MenuSubtitle menuSubtitle;

        /// <summary>
        /// Ten section buttons; only the first seven receive a category, and SelectElement and the
        /// controller callback refer to some of them by number.
        /// </summary>
        public CustomizationSectionButton btnSection1;
        public CustomizationSectionButton btnSection2;
        public CustomizationSectionButton btnSection3;
        public CustomizationSectionButton btnSection4;
        public CustomizationSectionButton btnSection5;
        public CustomizationSectionButton btnSection6;
        public CustomizationSectionButton btnSection7;
        public CustomizationSectionButton btnSection8;
        public CustomizationSectionButton btnSection9;
        public CustomizationSectionButton btnSection10;
        public Athlete3DRotatorTouchPanel touchPanel;
        public AthleteInfo athleteInfo;
        public MovieClip loader;
        public MovieClip accesoriesListMask;
        public MovieClip buttonsBackground;
        public MovieClip slantsLeftBackground;
        public MovieClip slantsRightBackground;

        /// <summary>
        /// Icon frame labels placed in the category tables and passed to SetIcon.
        /// </summary>
        private const string HELMETS_FRAME = @"helmets";
        private const string EYE_BLACK_FRAME = @"eyeBlack";
        private const string UNIFORM_FRAME = @"uniform";
        private const string SLEEVES_FRAME = @"sleeves";
        private const string BATS_FRAME = @"bats";
        private const string GLOVES_FRAME = @"gloves";
        private const string MITTS_FRAME = @"mitts";
        private const string PANTS_FRAME = @"pants";
        private const string SHOES_FRAME = @"shoes";

        /// <summary>
        /// Section button whose list is open, or null. SelectElement toggles it, and
        /// customizationSetup reopens it.
        /// </summary>
        private CustomizationSectionButton lastSelection;

        //                                   type                                         name     iconFrame  AudioID
        private readonly List<Tuple<AthleteCustomizationTypes, LocId, string, AudioID>> PITCHER_CATEGORIES = new List<Tuple<AthleteCustomizationTypes, LocId, string, AudioID>>()
        {
            new Tuple<AthleteCustomizationTypes, LocId, string, AudioID>(AthleteCustomizationTypes.Helmets, LocId.UI_CUSTOM_HELM, HELMETS_FRAME, AudioID.None),
            new Tuple<AthleteCustomizationTypes, LocId, string, AudioID>(AthleteCustomizationTypes.EyeBlack, LocId.UI_CUSTOM_EYE, EYE_BLACK_FRAME, AudioID.None),
            new Tuple<AthleteCustomizationTypes, LocId, string, AudioID>(AthleteCustomizationTypes.Uniform, LocId.UI_CUSTOM_UNIFORM, UNIFORM_FRAME, AudioID.None),
            new Tuple<AthleteCustomizationTypes, LocId, string, AudioID>(AthleteCustomizationTypes.Sleeves, LocId.UI_CUSTOM_SLEEVES, SLEEVES_FRAME, AudioID.None),
            new Tuple<AthleteCustomizationTypes, LocId, string, AudioID>(AthleteCustomizationTypes.Gloves, LocId.UI_CUSTOM_GLOVE, GLOVES_FRAME, AudioID.None),
            new Tuple<AthleteCustomizationTypes, LocId, string, AudioID>(AthleteCustomizationTypes.Pants, LocId.UI_CUSTOM_PANTS, PANTS_FRAME, AudioID.None),
            new Tuple<AthleteCustomizationTypes, LocId, string, AudioID>(AthleteCustomizationTypes.Shoes, LocId.UI_CUSTOM_SHOE, SHOES_FRAME, AudioID.None),
            null,
            null,
            null
        };
        //                                   type                                         name     iconFrame  AudioID
        private readonly List<Tuple<AthleteCustomizationTypes, LocId, string, AudioID>> BATTER_CATEGORIES = new List<Tuple<AthleteCustomizationTypes, LocId, string, AudioID>>()
        {
            new Tuple<AthleteCustomizationTypes, LocId, string, AudioID>(AthleteCustomizationTypes.Helmets, LocId.UI_CUSTOM_HELM, HELMETS_FRAME, AudioID.None),
            new Tuple<AthleteCustomizationTypes, LocId, string, AudioID>(AthleteCustomizationTypes.EyeBlack, LocId.UI_CUSTOM_EYE, EYE_BLACK_FRAME, AudioID.None),
            new Tuple<AthleteCustomizationTypes, LocId, string, AudioID>(AthleteCustomizationTypes.Uniform, LocId.UI_CUSTOM_UNIFORM, UNIFORM_FRAME, AudioID.None),
            new Tuple<AthleteCustomizationTypes, LocId, string, AudioID>(AthleteCustomizationTypes.Sleeves, LocId.UI_CUSTOM_SLEEVES, SLEEVES_FRAME, AudioID.None),
            new Tuple<AthleteCustomizationTypes, LocId, string, AudioID>(AthleteCustomizationTypes.Mitts, LocId.UI_CUSTOM_MITT, MITTS_FRAME, AudioID.None),
            new Tuple<AthleteCustomizationTypes, LocId, string, AudioID>(AthleteCustomizationTypes.Pants, LocId.UI_CUSTOM_PANTS, PANTS_FRAME, AudioID.None),
            new Tuple<AthleteCustomizationTypes, LocId, string, AudioID>(AthleteCustomizationTypes.Bats, LocId.UI_CUSTOM_BAT, BATS_FRAME, AudioID.None),
            null,
            null,
            null
        };

        /// <summary>
        /// Holds btnSection1 to btnSection10 in order, so buttonList[i] pairs with category index
        /// i.
        /// </summary>
        private List<CustomizationSectionButton> buttonList;

        /// <summary>
        /// accesoriesListDataSource feeds every accessory category. uniformsListDataSource, built
        /// from each club's uniform, is chosen only for the Uniform category.
        /// </summary>
        private IDataListSource accesoriesListDataSource;
        private IDataListSource uniformsListDataSource;

        // Row handler of the last accessory card pressed in the open list, run from
        // AccesoriesList_SelectionChanged.
        private Action<int> activeCardSelection;

        public CustomizeAthleteMenu()
        {
            this.Name = MenuId.CUSTOMIZE_ATHLETE.ToString();

            this.btnBack.Init(this.GoBack, UserInterfaceManager.Instance.AudioManager.PlayBackCustomizationSound);
            this.btnBack.Text.TextfieldParam.AddOption(TextfieldOption.RIGHT);

            this.menuTitle.Init(Menus.LabelsManager.GetText(LocId.UI_CUSTOM_CUSTOM));
            this.menuSubtitle.Init(Menus.LabelsManager.GetText(LocId.UI_CUSTOM_SELECT));

            // The order of this list sets which category each button receives in SetButtonsLabels.
            buttonList = new List<CustomizationSectionButton>() { btnSection1, btnSection2, btnSection3, btnSection4, btnSection5, btnSection6, btnSection7, btnSection8, btnSection9, btnSection10 };
        }

        public override void Dispose()
        {
            // Each section button drops its observers and press callback before the base dispose.
            foreach (var button in buttonList)
            {
                button.CleanupObservers();
                button.clearCallBack();
            }

            base.Dispose();
        }

        public override void SetLanguage()
        {
            base.SetLanguage();

            // Each label is written to both its text and shadow fields so the two match.
            btnBack.Text.text = Menus.LabelsManager.GetText(LocId.UI_GENERIC_BACK);
            btnBack.Text_Shadow.text = Menus.LabelsManager.GetText(LocId.UI_GENERIC_BACK);

            menuTitle.Text.text = Menus.LabelsManager.GetText(LocId.UI_CUSTOM_CUSTOM);
            menuTitle.Text_Shadow.text = Menus.LabelsManager.GetText(LocId.UI_CUSTOM_CUSTOM);

            menuSubtitle.Text.text = Menus.LabelsManager.GetText(LocId.UI_CUSTOM_SELECT);
            menuSubtitle.Text_Shadow.text = Menus.LabelsManager.GetText(LocId.UI_CUSTOM_SELECT);
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            var halfHeight = height / 2.0f;

            buttonsBackground.move(-heightDifference / 2.0f, halfHeight);
            loadingPanel.move(heightDifference / 2.0f, halfHeight);

            // Slants and loader move up by 101.574 per unit of heightDifference. The mask moves by
            // minus half the height plus 143.75 per unit, and by half the height minus 261 per
            // unit.
            var backSlantLYpos = 101.574f * heightDifference;

            slantsLeftBackground.move(0.0f, -backSlantLYpos);
            slantsRightBackground.move(0.0f, -backSlantLYpos);

            loader.move(0.0f, -backSlantLYpos);
            accesoriesListMask.move((height / -2.0f) + (143.75f * heightDifference), (height / 2.0f) - (261.0f * heightDifference));
        }

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            loader.gotoAndStop(LoadingType.MENU.ToString());

            // A new AreaListDataSource is made on each stage entry. The list is built over it with
            // 5 rows and stays hidden until a section opens.
            accesoriesListDataSource = new AreaListDataSource();

            accesoriesList.Init((uint)5, accesoriesListDataSource);
            hideList(accesoriesList);
            // Initial focus links: btnSection2 as sibling and the accessories list as the next
            // control.
            NextFocusableSibling = btnSection2;
            NextFocusable = accesoriesList;
            // Clears existing controller callbacks before registering the LIST handler and a
            // BUTTON handler that sends a focused section button to SelectElement.
            clearUpdateControllerListCallback();
            SetUpdateControllerListCallback(UpdateControllerType.LIST, AccesoriesList_UpdateControllerList);
            SetUpdateControllerListCallback(UpdateControllerType.BUTTON, (controller) =>
            {
                if (controller is CustomizationSectionButton sectionButton)
                {
                    SelectElement(sectionButton);
                }
            });
            accesoriesList.SelectionChanged += AccesoriesList_SelectionChanged;
            // One uniform per club, read from ClubManager at stage entry.
            uniformsListDataSource = new ArrayListDataSource<ClubsUniform>(ServiceLocator.Instance.Resolve<ClubManager>().Clubs.Select(element => element.ClubUniform));

        }

        protected internal override void Show(Type previousMenu = null)
        {
            base.Show(previousMenu);
            // Subscribed here and removed in Hide, so athlete changes rebuild the section buttons
            // only while the menu is shown.
            AthleteManager.AthleteCustomized += RefreshItemsList;
            if (currentFocusElement is CustomizationSectionButton customizationSectionButton)
            {
                // A selected button that keeps the focus is skipped when it is focused again, so clear it first
                if (customizationSectionButton.IsSelected())
                {
                    UnSelectAllButtons();
                    customizationSectionButton.unFocus(true);
                }
            }
            // isRebalance is refreshed from AthleteManager on every Show.
            isRebalance = ServiceLocator.Instance.Resolve<AthleteManager>().IsRebalance;
            this.enableFunctionality(true);
        }

        protected override void ShowComplete(Type previousMenu)
        {
            base.ShowComplete(previousMenu);
            // Button actions are rebuilt after the show completes, which also reassigns every
            // button's newMarkerCallback.
            SetUpButtonsActions();
        }

        protected internal override void Hide(Type nextMenu = null)
        {
            // Teardown order: functionality off, rotate hint off, event removed, touch panel
            // reset, stats chart hidden, then the base hide.
            this.enableFunctionality(false);

            touchPanel.ShowTouchMoveToRotate(false);
            AthleteManager.AthleteCustomized -= RefreshItemsList;

            touchPanel.Reset();

            touchPanel.ShowAthleteStatsChart(false);

            base.Hide(nextMenu);
        }

        protected override void AddListeners()
        {
            // TouchTap is added here and removed in RemoveListeners.
            touchPanel.TouchTap += TrainingMenu_TouchTap;
            hideList(accesoriesList);
            foreach (var button in buttonList)
            {
                // Each section button press goes to SelectElement, with the press sound and
                // interface display turned on.
                button.addCallBack(onPress: SelectElement);
                button.showInterfaceSoundOnPress = true;
                button.doShowInterface = true;
            }
        }

        protected override void RemoveListeners()
        {
            touchPanel.TouchTap -= TrainingMenu_TouchTap;
        }

        protected override void SetUpButtonsActions()
        {
            // The back button plays the back sound and then calls GoBack. Joystick right, down and
            // up map to the ChangeToScrollingList handlers, which move between section buttons.
            Action_PlaySFX aPlaySFX = new Action_PlaySFX(UserInterfaceManager.Instance.AudioManager.PlayBackCustomizationSound);
            Action_Call aBtnBack = new Action_Call(this.GoBack, null);

            // Back button
            this.btnBack.SetAction(Button.PointerEvents.POINTER_END, new ButtonAction(aPlaySFX, aBtnBack));

            // Joystick
            Action aMoveJoystickRight = new Action_Call(this.ChangeToScrollingListRight, null);
            this.AddJoystickButtonAction(JoystickButton.BUTTON_RIGHT, aMoveJoystickRight);

            Action aMoveJoystickDown = new Action_Call(this.ChangeToScrollingListDown, null);
            this.AddJoystickButtonAction(JoystickButton.BUTTON_DOWN, aMoveJoystickDown);

            Action aMoveJoystickUp = new Action_Call(this.ChangeToScrollingListUp, null);
            this.AddJoystickButtonAction(JoystickButton.BUTTON_UP, aMoveJoystickUp);

            // New marker tap callbacks
            foreach (var button in buttonList)
            {
                // Tapping a button's new marker marks its category as seen on the selected athlete
                // and hides the marker; a button whose Tag is not a category tuple does nothing.
                button.newMarkerCallback = () =>
                {
                    var buttonTag = button.Tag;
                    if (buttonTag is Tuple<AthleteCustomizationTypes, LocId, string, AudioID> category)
                    {
                        ServiceLocator.Instance.Resolve<AthleteManager>().GetSelectedAthlete().MarkCategoryAsSeen(category.Item1);
                        button.setNotification(false);
                    }
                };
            }
        }

        private void RefreshItemsList()
        {
            // Runs on AthleteCustomized and rebuilds labels, markers and any open section for the
            // athlete selected now.
            var athleteData = ServiceLocator.Instance.Resolve<AthleteManager>().GetSelectedAthlete();

            customizationSetup(athleteData);
        }

        private void SetAthleteInfo(Athlete athleteData)
        {
            // The info card looks up name, stars and tier itself from the athlete's id.
            this.athleteInfo.SetData(new AthleteInfoData(
                athleteData
            ));
        }

        /// <summary>
        /// Buttons 0 to 6 take category indexes 0 to 6 from the pitcher or batter table, and
        /// buttons 8 to 10 keep whatever they had. The tables differ at index 4 (Gloves for
        /// pitchers, Mitts for batters) and at index 6 (Shoes for pitchers, Bats for batters).
        /// </summary>
        private void SetButtonsLabels(Athlete athleteData, List<AthleteCustomizationTypes> categoriesToNotify)
        {
            if (athleteData.IsPitcher)
            {
                for (var index = 0; index < 7; index++)
                {
                    // A button is flagged when its category type appears in categoriesToNotify.
                    SetButton(buttonList[index], PITCHER_CATEGORIES[index], categoriesToNotify.Any(element => element == PITCHER_CATEGORIES[index].Item1));
                }
            }
            else
            {
                for (var index = 0; index < 7; index++)
                {
                    SetButton(buttonList[index], BATTER_CATEGORIES[index], categoriesToNotify.Any(element => element == BATTER_CATEGORIES[index].Item1));
                }
            }
        }

        //                              type                                         name                  icon              AudioID
        private void SetButton(CustomizationSectionButton button, Tuple<AthleteCustomizationTypes, LocId, string, AudioID> values, bool notify = false)
        {
            // The localized label from Item2 goes into all four text fields, and Item3 is the icon
            // frame.
            button.Text.text = LabelsManager.GetText(values.Item2);
            button.Text_Shadow.text = LabelsManager.GetText(values.Item2);
            button.text_asset.htmlText = LabelsManager.GetText(values.Item2);
            button.text_asset_shadow.htmlText = LabelsManager.GetText(values.Item2);
            button.SetIcon(values.Item3);
            // The tuple is stored in Tag. SelectElement, Update3DModelData, the controller
            // callback, customizationSetup and the new marker callback all read the category back
            // from it.
            button.Tag = values;

            // For new assets
            button.setNotification(notify);
            if (notify)
            {
                // Forward() runs only for a flagged button, after its marker is shown.
                button.Forward();
            }
        }

        private void AccesoriesList_SelectionChanged(int index)
        {
            // Passes the list's selected index minus one to the int overload of SelectElement, so
            // a selected index of 3 passes 2. If a card was pressed, its stored handler then gets
            // the event's index.
            SelectElement(accesoriesList.SelectedIndex - 1);
            activeCardSelection?.Invoke(index);
        }

        /// <summary>
        /// Acts only when the items menu exists and the open section's category equals
        /// customizationType; otherwise the 3D scene is left as it is. lastSelection must be set
        /// whenever the items menu exists.
        /// </summary>
        private void Update3DModelData(AthleteCustomizationTypes customizationType, AthleteCustomizationElement.ID elementId)
        {
            // Athlete Data and Scene Objects
            var accesoriesMenu = UserInterfaceManager.Instance.GetMenu(MenuId.ATHLETE_CUSTOMIZATION_ITEMS);
            var sceneManager = UserInterfaceManager.Instance.SceneManager;

            // Force the 3D models to have an update to customization layout
            if (accesoriesMenu != null)
            {
                if (lastSelection.Tag is Tuple<AthleteCustomizationTypes, LocId, string, AudioID> category)
                {
                    if (customizationType == category.Item1)
                    {
                        // Each accessory case fetches the item from the store and passes it to the
                        // scene only when the lookup is not null.
                        switch (customizationType)
                        {
                            case AthleteCustomizationTypes.Bats:
                                var bats = ServiceLocator.Instance.Resolve<StoreManager>().GetBat(elementId);
                                if (bats != null)
                                {
                                    sceneManager.CustomizeAthlete_UpdateBats(bats);
                                }
                                break;
                            case AthleteCustomizationTypes.EyeBlack:
                                var eyeBlack = ServiceLocator.Instance.Resolve<StoreManager>().GetEyeBlack(elementId);
                                if (eyeBlack != null)
                                {
                                    sceneManager.CustomizeAthlete_UpdateEyeBlack(eyeBlack);
                                }
                                break;
                            case AthleteCustomizationTypes.Gloves:
                                var gloves = ServiceLocator.Instance.Resolve<StoreManager>().GetGlove(elementId);
                                if (gloves != null)
                                {
                                    sceneManager.CustomizeAthlete_UpdateGloves(gloves);
                                }
                                break;
                            case AthleteCustomizationTypes.Helmets:
                                var helmets = ServiceLocator.Instance.Resolve<StoreManager>().GetHelmet(elementId);
                                if (helmets != null)
                                {
                                    sceneManager.CustomizeAthlete_UpdateHelmets(helmets);
                                }
                                break;
                            case AthleteCustomizationTypes.Mitts:
                                var mitts = ServiceLocator.Instance.Resolve<StoreManager>().GetMitt(elementId);
                                if (mitts != null)
                                {
                                    sceneManager.CustomizeAthlete_UpdateMitts(mitts);
                                }
                                break;
                            case AthleteCustomizationTypes.Pants:
                                var pants = ServiceLocator.Instance.Resolve<StoreManager>().GetPants(elementId);
                                if (pants != null)
                                {
                                    sceneManager.CustomizeAthlete_UpdatePants(pants);
                                }
                                break;
                            case AthleteCustomizationTypes.Shoes:
                                var shoes = ServiceLocator.Instance.Resolve<StoreManager>().GetShoe(elementId);
                                if (shoes != null)
                                {
                                    sceneManager.CustomizeAthlete_UpdateShoes(shoes);
                                }
                                break;
                            case AthleteCustomizationTypes.Sleeves:
                                var sleeves = ServiceLocator.Instance.Resolve<StoreManager>().GetSleeve(elementId);
                                if (sleeves != null)
                                {
                                    sceneManager.CustomizeAthlete_UpdateSleeves(sleeves);
                                }
                                break;
                            case AthleteCustomizationTypes.Uniform:
                                {
                                    // Uniform changes go through the athlete's club, and the
                                    // element must be an appearance of that club's equipment.
                                    // Pitchers get the club itself and batters its slot type.
                                    var athleteData = ServiceLocator.Instance.Resolve<AthleteManager>().GetSelectedAthlete();
                                    ServiceLocator.Instance.Resolve<ClubManager>().GetClubFromAthlete(athleteData.Id, out var club);
                                    if (club.GetClubEquipmentByApperance(elementId, out var clubEquipment))
                                    {
                                        if (athleteData.IsPitcher)
                                        {
                                            sceneManager.CustomizeAthlete_UpdatePitcher(newPitcher: club);
                                        }
                                        else
                                        {
                                            var clubSlot = ServiceLocator.Instance.Resolve<ClubManager>().ClubToSlotType(club);
                                            sceneManager.CustomizeAthlete_UpdateBatter(batter: null, unifClub: clubSlot);
                                        }
                                    }
                                    break;
                                }
                        }
                    }
                }

                // Whatever the category, an AccesoriesMenu items menu has its list force-updated.
                if (accesoriesMenu is AccesoriesMenu accesories)
                {
                    accesories.list.forceUpdate();
                }

            }
        }

        /// <summary>
        /// Pressing the open button closes it. Any other button becomes lastSelection and opens its
        /// category list. Both paths end by setting the LIST controller callback.
        /// </summary>
        private void SelectElement(CustomizationSectionButton button)
        {
            // A card's row handler belongs to the list it was pressed in.
            activeCardSelection = null;

            // A second press on the open section clears lastSelection and all selections, resets
            // and hides the list, moves Tspot focus back to the button and removes the LIST
            // controller callback.
            if (button == lastSelection)
            {
                lastSelection = null;
                UnSelectAllButtons(true);
                accesoriesList.reset();
                hideList(accesoriesList);
                focusTspotWidget(button);
                unfocusTspotWidget(accesoriesList);
                SetUpdateControllerListCallback(UpdateControllerType.LIST, null);
                return;
            }

            // Set before the list opens, so card handlers and Update3DModelData see this section.
            lastSelection = button;

            UnSelectAllButtons();
            button.unFocus(true);

            // A button whose Tag is not a category tuple only updates lastSelection and selections
            // before the list callback is set.
            if (button.Tag is Tuple<AthleteCustomizationTypes, LocId, string, AudioID> category)
            {
                switch (category.Item1)
                {
                    case AthleteCustomizationTypes.Uniform:
                        {
                            // Uniform list: no scrolling, the uniform data source, and btnSection2
                            // loses Tspot focus.
                            focusTspotWidget(accesoriesList);
                            accesoriesList.MovieClip.y = 31;
                            accesoriesList.EnableScroll = false;
                            accesoriesList.reset();
                            unfocusTspotWidget(btnSection2);
                            accesoriesList.showList();
                            accesoriesList.ChooseDataSource(uniformsListDataSource);

                            showLoading();
                            ServiceLocator.Instance.Resolve<ClubManager>().GetClubFromAthlete(ServiceLocator.Instance.Resolve<AthleteManager>().GetSelectedAthlete().Id, out var club);
                            // Cards come from the uniforms of the selected athlete's club. Each id
                            // resolves to its own club and equipment before a card is made.
                            var elementIds = ServiceLocator.Instance.Resolve<ClubManager>().GetClubUniforms(club.ID);
                            foreach (var elementId in elementIds)
                            {
                                if (ServiceLocator.Instance.Resolve<ClubManager>().GetClubFromUniform(elementId, out var clubFromUniform))
                                {
                                    if (clubFromUniform.GetClubEquipmentByApperance(elementId, out var equipment))
                                    {
                                        // The card label is the equipment description, then "
                                        // Variation ", then the last character of the id's string
                                        // form; an id ending in 3 gives "Variation 3".
                                        var elementName = elementId.ToString();
                                        // Pressing a uniform card only updates the 3D model; no
                                        // customization set is written here.
                                        var accessoryData = new CustomizationCardData(equipment.Description + " Variation " + elementName[elementName.Length - 1], () => { Update3DModelData(category.Item1, elementId); }, true);
                                    }
                                }
                            }

                            break;
                        }
                    case AthleteCustomizationTypes.Helmets:
                        {
                            // Helmets list: scrolling on, the shared accessory source, and
                            // btnSection1 loses Tspot focus.
                            focusTspotWidget(accesoriesList);
                            accesoriesList.MovieClip.y = 31;
                            accesoriesList.EnableScroll = true;
                            accesoriesList.reset();
                            unfocusTspotWidget(btnSection1);
                            accesoriesList.showList();
                            accesoriesList.ChooseDataSource(accesoriesListDataSource);

                            // athleteData is read once when the list opens, but its
                            // CustomizationData is read again each time a card is pressed.
                            var athleteData = ServiceLocator.Instance.Resolve<AthleteManager>().GetSelectedAthlete();

                            showLoading();
                            var helmetsList = ServiceLocator.Instance.Resolve<StoreManager>().GetHelmetsList();

                            for (var index = 0; index < helmetsList.Count(); index++)
                            {
                                var helmet = helmetsList[index];

                                // Items the store cannot resolve are logged and skipped.
                                // positionInList still follows the store index, so later cards
                                // keep their store positions.
                                if (!ServiceLocator.Instance.Resolve<StoreManager>().GetHelmet(helmet.Id, out var helmet3D))
                                {
                                    Console.WriteLine("Couldn't get the helmet type");
                                    continue;
                                }

                                // A copy per iteration is needed because the for variable is a
                                // single shared variable, and closures capturing it would all see
                                // its last value.
                                var positionInList = index;
                                // The card label is the item's string id, its Id and " id"; the
                                // count from InventoryManager is passed along with the item.
                                var accessoryData = new CustomizationCardData(helmet.ItemStringID.ToString() + " " + helmet.Id + " id", helmet, ServiceLocator.Instance.Resolve<InventoryManager>().GetItemCountForValidator(helmet.Id), () =>
                                {
                                    // Pressing a helmet card updates the 3D scene, then writes a
                                    // set in which only the first slot (helmets) takes the new id.
                                    // The other eight slots are copied from the athlete's current
                                    // data, and pitchers go through SetPitcher while batters go
                                    // through SetBatter.
                                    Update3DModelData(category.Item1, helmet.Id);
                                    if (athleteData.IsPitcher)
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetPitcher(athleteData, new AthleteCustomizationSet(helmet3D.Id, athleteData.CustomizationData.EyeBlackId, athleteData.CustomizationData.UniformId, athleteData.CustomizationData.SleevesId, athleteData.CustomizationData.GlovesId, athleteData.CustomizationData.PantsId, athleteData.CustomizationData.ShoesId, athleteData.CustomizationData.MittsId, athleteData.CustomizationData.BatsId));
                                    }
                                    else
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetBatter(athleteData, new AthleteCustomizationSet(helmet3D.Id, athleteData.CustomizationData.EyeBlackId, athleteData.CustomizationData.UniformId, athleteData.CustomizationData.SleevesId, athleteData.CustomizationData.GlovesId, athleteData.CustomizationData.PantsId, athleteData.CustomizationData.ShoesId, athleteData.CustomizationData.MittsId, athleteData.CustomizationData.BatsId));
                                    }

                                    // Later list selection events re-apply the model only when the
                                    // event index equals this card's position, and always move the
                                    // selection back to it. Index 2 on a card at 2 refreshes the
                                    // model, while index 4 only moves the selection to 2.
                                    activeCardSelection = (int pos) =>
                                    {
                                        if (pos == positionInList)
                                        {
                                            Update3DModelData(category.Item1, helmet.Id);
                                        }

                                        accesoriesList.MoveSelectionToItem(positionInList);
                                    };
                                }, false);
                            }

                            break;
                        }
                    case AthleteCustomizationTypes.EyeBlack:
                        {
                            // Eye black list: scrolling on, and btnSection2 loses Tspot focus.
                            focusTspotWidget(accesoriesList);
                            accesoriesList.MovieClip.y = 31;
                            accesoriesList.EnableScroll = true;
                            accesoriesList.reset();
                            unfocusTspotWidget(btnSection2);
                            accesoriesList.showList();
                            accesoriesList.ChooseDataSource(accesoriesListDataSource);
                            var athleteData = ServiceLocator.Instance.Resolve<AthleteManager>().GetSelectedAthlete();
                            showLoading();

                            var eyeBlackList = ServiceLocator.Instance.Resolve<StoreManager>().GetEyeBlackList();
                            for (var index = 0; index < eyeBlackList.Count(); index++)
                            {
                                var eyeBlack = eyeBlackList[index];

                                // As with helmets, unresolved items are skipped without shifting
                                // the positions of later cards.
                                if (!ServiceLocator.Instance.Resolve<StoreManager>().GetEyeBlack(eyeBlack.Id, out var eyeBlack3D))
                                {
                                    Console.WriteLine("Couldn't get the eyeblack type");
                                    continue;
                                }

                                var positionInList = index;
                                var accessoryData = new CustomizationCardData(eyeBlack.ItemStringID.ToString() + " " + eyeBlack.Id + " id", eyeBlack, ServiceLocator.Instance.Resolve<InventoryManager>().GetItemCountForValidator(eyeBlack.Id), () =>
                                {
                                    // Only the second slot (eye black) changes in the written set.
                                    Update3DModelData(category.Item1, eyeBlack.Id);
                                    if (athleteData.IsPitcher)
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetPitcher(athleteData, new AthleteCustomizationSet(athleteData.CustomizationData.HelmetsId, eyeBlack3D.Id, athleteData.CustomizationData.UniformId, athleteData.CustomizationData.SleevesId, athleteData.CustomizationData.GlovesId, athleteData.CustomizationData.PantsId, athleteData.CustomizationData.ShoesId, athleteData.CustomizationData.MittsId, athleteData.CustomizationData.BatsId));
                                    }
                                    else
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetBatter(athleteData, new AthleteCustomizationSet(athleteData.CustomizationData.HelmetsId, eyeBlack3D.Id, athleteData.CustomizationData.UniformId, athleteData.CustomizationData.SleevesId, athleteData.CustomizationData.GlovesId, athleteData.CustomizationData.PantsId, athleteData.CustomizationData.ShoesId, athleteData.CustomizationData.MittsId, athleteData.CustomizationData.BatsId));
                                    }

                                    activeCardSelection = (int pos) =>
                                    {
                                        if (pos == positionInList)
                                        {
                                            Update3DModelData(category.Item1, eyeBlack.Id);
                                        }

                                        accesoriesList.MoveSelectionToItem(positionInList);
                                    };
                                }, false);
                            }

                            break;
                        }
                    case AthleteCustomizationTypes.Sleeves:
                        {
                            // Sleeves list: scrolling on, and btnSection3 loses Tspot focus.
                            focusTspotWidget(accesoriesList);
                            accesoriesList.MovieClip.y = 31;
                            accesoriesList.EnableScroll = true;
                            accesoriesList.reset();
                            unfocusTspotWidget(btnSection3);
                            accesoriesList.showList();
                            accesoriesList.ChooseDataSource(accesoriesListDataSource);
                            var athleteData = ServiceLocator.Instance.Resolve<AthleteManager>().GetSelectedAthlete();
                            showLoading();

                            var sleevesList = ServiceLocator.Instance.Resolve<StoreManager>().GetSleevesList();
                            for (var index = 0; index < sleevesList.Count(); index++)
                            {
                                var sleeves = sleevesList[index];

                                if (!ServiceLocator.Instance.Resolve<StoreManager>().GetSleeve(sleeves.Id, out var sleeves3D))
                                {
                                    Console.WriteLine("Couldn't get the sleeves type");
                                    continue;
                                }

                                var positionInList = index;
                                var accessoryData = new CustomizationCardData(sleeves.ItemStringID.ToString() + " " + sleeves.Id + " id", sleeves, ServiceLocator.Instance.Resolve<InventoryManager>().GetItemCountForValidator(sleeves.Id), () =>
                                {
                                    // Only the fourth slot (sleeves) changes in the written set.
                                    Update3DModelData(category.Item1, sleeves.Id);
                                    if (athleteData.IsPitcher)
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetPitcher(athleteData, new AthleteCustomizationSet(athleteData.CustomizationData.HelmetsId, athleteData.CustomizationData.EyeBlackId, athleteData.CustomizationData.UniformId, sleeves3D.Id, athleteData.CustomizationData.GlovesId, athleteData.CustomizationData.PantsId, athleteData.CustomizationData.ShoesId, athleteData.CustomizationData.MittsId, athleteData.CustomizationData.BatsId));
                                    }
                                    else
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetBatter(athleteData, new AthleteCustomizationSet(athleteData.CustomizationData.HelmetsId, athleteData.CustomizationData.EyeBlackId, athleteData.CustomizationData.UniformId, sleeves3D.Id, athleteData.CustomizationData.GlovesId, athleteData.CustomizationData.PantsId, athleteData.CustomizationData.ShoesId, athleteData.CustomizationData.MittsId, athleteData.CustomizationData.BatsId));
                                    }

                                    activeCardSelection = (int pos) =>
                                    {
                                        if (pos == positionInList)
                                        {
                                            Update3DModelData(category.Item1, sleeves.Id);
                                        }

                                        accesoriesList.MoveSelectionToItem(positionInList);
                                    };
                                }, false);
                            }

                            break;
                        }
                    case AthleteCustomizationTypes.Bats:
                        {
                            // Bats list: scrolling on, and btnSection2 loses Tspot focus.
                            focusTspotWidget(accesoriesList);
                            accesoriesList.MovieClip.y = 31;
                            accesoriesList.EnableScroll = true;
                            accesoriesList.reset();
                            unfocusTspotWidget(btnSection2);
                            accesoriesList.showList();
                            accesoriesList.ChooseDataSource(accesoriesListDataSource);
                            var athleteData = ServiceLocator.Instance.Resolve<AthleteManager>().GetSelectedAthlete();
                            showLoading();

                            var batsList = ServiceLocator.Instance.Resolve<StoreManager>().GetBatsList();
                            for (var index = 0; index < batsList.Count(); index++)
                            {
                                var bats = batsList[index];

                                if (!ServiceLocator.Instance.Resolve<StoreManager>().GetBat(bats.Id, out var bats3D))
                                {
                                    Console.WriteLine("Couldn't get the bats type");
                                    continue;
                                }

                                var positionInList = index;
                                var accessoryData = new CustomizationCardData(bats.ItemStringID.ToString() + " " + bats.Id + " id", bats, ServiceLocator.Instance.Resolve<InventoryManager>().GetItemCountForValidator(bats.Id), () =>
                                {
                                    // Only the ninth slot (bats) changes in the written set.
                                    Update3DModelData(category.Item1, bats.Id);
                                    if (athleteData.IsPitcher)
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetPitcher(athleteData, new AthleteCustomizationSet(athleteData.CustomizationData.HelmetsId, athleteData.CustomizationData.EyeBlackId, athleteData.CustomizationData.UniformId, athleteData.CustomizationData.SleevesId, athleteData.CustomizationData.GlovesId, athleteData.CustomizationData.PantsId, athleteData.CustomizationData.ShoesId, athleteData.CustomizationData.MittsId, bats3D.Id));
                                    }
                                    else
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetBatter(athleteData, new AthleteCustomizationSet(athleteData.CustomizationData.HelmetsId, athleteData.CustomizationData.EyeBlackId, athleteData.CustomizationData.UniformId, athleteData.CustomizationData.SleevesId, athleteData.CustomizationData.GlovesId, athleteData.CustomizationData.PantsId, athleteData.CustomizationData.ShoesId, athleteData.CustomizationData.MittsId, bats3D.Id));
                                    }

                                    activeCardSelection = (int pos) =>
                                    {
                                        if (pos == positionInList)
                                        {
                                            Update3DModelData(category.Item1, bats.Id);
                                        }

                                        accesoriesList.MoveSelectionToItem(positionInList);
                                    };
                                }, false);
                            }
                            break;
                        }
                    case AthleteCustomizationTypes.Gloves:
                        {
                            // Gloves list: scrolling on, and btnSection4 loses Tspot focus.
                            focusTspotWidget(accesoriesList);
                            accesoriesList.MovieClip.y = 31;
                            accesoriesList.EnableScroll = true;
                            accesoriesList.reset();
                            unfocusTspotWidget(btnSection4);
                            accesoriesList.showList();
                            accesoriesList.ChooseDataSource(accesoriesListDataSource);
                            var athleteData = ServiceLocator.Instance.Resolve<AthleteManager>().GetSelectedAthlete();
                            showLoading();

                            var glovesList = ServiceLocator.Instance.Resolve<StoreManager>().GetGloveList();
                            for (var index = 0; index < glovesList.Count(); index++)
                            {
                                var gloves = glovesList[index];

                                if (!ServiceLocator.Instance.Resolve<StoreManager>().GetGlove(gloves.Id, out var gloves3D))
                                {
                                    Console.WriteLine("Couldn't get the gloves type");
                                    continue;
                                }

                                var positionInList = index;
                                var accessoryData = new CustomizationCardData(gloves.ItemStringID.ToString() + " " + gloves.Id + " id", gloves, ServiceLocator.Instance.Resolve<InventoryManager>().GetItemCountForValidator(gloves.Id), () =>
                                {
                                    // Only the fifth slot (gloves) changes in the written set.
                                    Update3DModelData(category.Item1, gloves.Id);
                                    if (athleteData.IsPitcher)
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetPitcher(athleteData, new AthleteCustomizationSet(athleteData.CustomizationData.HelmetsId, athleteData.CustomizationData.EyeBlackId, athleteData.CustomizationData.UniformId, athleteData.CustomizationData.SleevesId, gloves3D.Id, athleteData.CustomizationData.PantsId, athleteData.CustomizationData.ShoesId, athleteData.CustomizationData.MittsId, athleteData.CustomizationData.BatsId));
                                    }
                                    else
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetBatter(athleteData, new AthleteCustomizationSet(athleteData.CustomizationData.HelmetsId, athleteData.CustomizationData.EyeBlackId, athleteData.CustomizationData.UniformId, athleteData.CustomizationData.SleevesId, gloves3D.Id, athleteData.CustomizationData.PantsId, athleteData.CustomizationData.ShoesId, athleteData.CustomizationData.MittsId, athleteData.CustomizationData.BatsId));
                                    }
                                    activeCardSelection = (int pos) =>
                                    {
                                        if (pos == positionInList)
                                        {
                                            Update3DModelData(category.Item1, gloves.Id);
                                        }

                                        accesoriesList.MoveSelectionToItem(positionInList);
                                    };
                                }, false);
                            }

                            break;
                        }
                    case AthleteCustomizationTypes.Pants:
                        {
                            // Pants list: scrolling on, and btnSection5 loses Tspot focus.
                            focusTspotWidget(accesoriesList);
                            accesoriesList.MovieClip.y = 31;
                            accesoriesList.EnableScroll = true;
                            accesoriesList.reset();
                            unfocusTspotWidget(btnSection5);
                            accesoriesList.showList();
                            accesoriesList.ChooseDataSource(accesoriesListDataSource);
                            var athleteData = ServiceLocator.Instance.Resolve<AthleteManager>().GetSelectedAthlete();
                            showLoading();

                            var pantsList = ServiceLocator.Instance.Resolve<StoreManager>().GetPantsList();
                            for (var index = 0; index < pantsList.Count(); index++)
                            {
                                var pants = pantsList[index];

                                if (!ServiceLocator.Instance.Resolve<StoreManager>().GetPants(pants.Id, out var pants3D))
                                {
                                    Console.WriteLine("Couldn't get the pants type");
                                    continue;
                                }

                                var positionInList = index;
                                var accessoryData = new CustomizationCardData(pants.ItemStringID.ToString() + " " + pants.Id + " id", pants, ServiceLocator.Instance.Resolve<InventoryManager>().GetItemCountForValidator(pants.Id), () =>
                                {
                                    // Only the sixth slot (pants) changes in the written set.
                                    Update3DModelData(category.Item1, pants.Id);
                                    if (athleteData.IsPitcher)
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetPitcher(athleteData, new AthleteCustomizationSet(athleteData.CustomizationData.HelmetsId, athleteData.CustomizationData.EyeBlackId, athleteData.CustomizationData.UniformId, athleteData.CustomizationData.SleevesId, athleteData.CustomizationData.GlovesId, pants3D.Id, athleteData.CustomizationData.ShoesId, athleteData.CustomizationData.MittsId, athleteData.CustomizationData.BatsId));
                                    }
                                    else
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetBatter(athleteData, new AthleteCustomizationSet(athleteData.CustomizationData.HelmetsId, athleteData.CustomizationData.EyeBlackId, athleteData.CustomizationData.UniformId, athleteData.CustomizationData.SleevesId, athleteData.CustomizationData.GlovesId, pants3D.Id, athleteData.CustomizationData.ShoesId, athleteData.CustomizationData.MittsId, athleteData.CustomizationData.BatsId));
                                    }
                                    activeCardSelection = (int pos) =>
                                    {
                                        if (pos == positionInList)
                                        {
                                            Update3DModelData(category.Item1, pants.Id);
                                        }

                                        accesoriesList.MoveSelectionToItem(positionInList);
                                    };
                                }, false);
                            }

                            break;
                        }
                    case AthleteCustomizationTypes.Shoes:
                        {
                            // Shoes list: scrolling on, and btnSection6 loses Tspot focus.
                            focusTspotWidget(accesoriesList);
                            accesoriesList.MovieClip.y = 31;
                            accesoriesList.EnableScroll = true;
                            accesoriesList.reset();
                            unfocusTspotWidget(btnSection6);
                            accesoriesList.showList();
                            accesoriesList.ChooseDataSource(accesoriesListDataSource);
                            var athleteData = ServiceLocator.Instance.Resolve<AthleteManager>().GetSelectedAthlete();
                            showLoading();

                            var shoesList = ServiceLocator.Instance.Resolve<StoreManager>().GetShoesList();
                            for (var index = 0; index < shoesList.Count(); index++)
                            {
                                var shoes = shoesList[index];

                                if (!ServiceLocator.Instance.Resolve<StoreManager>().GetShoe(shoes.Id, out var shoes3D))
                                {
                                    Console.WriteLine("Couldn't get the shoes type");
                                    continue;
                                }

                                var positionInList = index;
                                var accessoryData = new CustomizationCardData(shoes.ItemStringID.ToString() + " " + shoes.Id + " id", shoes, ServiceLocator.Instance.Resolve<InventoryManager>().GetItemCountForValidator(shoes.Id), () =>
                                {
                                    // Only the seventh slot (shoes) changes in the written set.
                                    Update3DModelData(category.Item1, shoes.Id);
                                    if (athleteData.IsPitcher)
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetPitcher(athleteData, new AthleteCustomizationSet(athleteData.CustomizationData.HelmetsId, athleteData.CustomizationData.EyeBlackId, athleteData.CustomizationData.UniformId, athleteData.CustomizationData.SleevesId, athleteData.CustomizationData.GlovesId, athleteData.CustomizationData.PantsId, shoes3D.Id, athleteData.CustomizationData.MittsId, athleteData.CustomizationData.BatsId));
                                    }
                                    else
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetBatter(athleteData, new AthleteCustomizationSet(athleteData.CustomizationData.HelmetsId, athleteData.CustomizationData.EyeBlackId, athleteData.CustomizationData.UniformId, athleteData.CustomizationData.SleevesId, athleteData.CustomizationData.GlovesId, athleteData.CustomizationData.PantsId, shoes3D.Id, athleteData.CustomizationData.MittsId, athleteData.CustomizationData.BatsId));
                                    }

                                    activeCardSelection = (int pos) =>
                                    {
                                        if (pos == positionInList)
                                        {
                                            Update3DModelData(category.Item1, shoes.Id);
                                        }

                                        accesoriesList.MoveSelectionToItem(positionInList);
                                    };
                                }, false);
                            }

                            break;
                        }
                    case AthleteCustomizationTypes.Mitts:
                        {
                            // Mitts list: scrolling off like the uniform list, and btnSection5
                            // loses Tspot focus.
                            focusTspotWidget(accesoriesList);
                            accesoriesList.MovieClip.y = 31;
                            accesoriesList.EnableScroll = false;
                            accesoriesList.reset();
                            unfocusTspotWidget(btnSection5);
                            accesoriesList.showList();
                            accesoriesList.ChooseDataSource(accesoriesListDataSource);
                            var athleteData = ServiceLocator.Instance.Resolve<AthleteManager>().GetSelectedAthlete();
                            showLoading();

                            var mittsList = ServiceLocator.Instance.Resolve<StoreManager>().GetMittsList();
                            for (var index = 0; index < mittsList.Count(); index++)
                            {
                                var mitts = mittsList[index];

                                if (!ServiceLocator.Instance.Resolve<StoreManager>().GetMitt(mitts.Id, out var mitts3D))
                                {
                                    Console.WriteLine("Couldn't get the mitts type");
                                    continue;
                                }

                                var positionInList = index;
                                var accessoryData = new CustomizationCardData(mitts.ItemStringID.ToString() + " " + mitts.Id + " id", mitts, ServiceLocator.Instance.Resolve<InventoryManager>().GetItemCountForValidator(mitts.Id), () =>
                                {
                                    // Only the eighth slot (mitts) changes in the written set.
                                    Update3DModelData(category.Item1, mitts.Id);
                                    if (athleteData.IsPitcher)
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetPitcher(athleteData, new AthleteCustomizationSet(athleteData.CustomizationData.HelmetsId, athleteData.CustomizationData.EyeBlackId, athleteData.CustomizationData.UniformId, athleteData.CustomizationData.SleevesId, athleteData.CustomizationData.GlovesId, athleteData.CustomizationData.PantsId, athleteData.CustomizationData.ShoesId, mitts3D.Id, athleteData.CustomizationData.BatsId));
                                    }
                                    else
                                    {
                                        ServiceLocator.Instance.Resolve<AthleteManager>().SetBatter(athleteData, new AthleteCustomizationSet(athleteData.CustomizationData.HelmetsId, athleteData.CustomizationData.EyeBlackId, athleteData.CustomizationData.UniformId, athleteData.CustomizationData.SleevesId, athleteData.CustomizationData.GlovesId, athleteData.CustomizationData.PantsId, athleteData.CustomizationData.ShoesId, mitts3D.Id, athleteData.CustomizationData.BatsId));
                                    }

                                    activeCardSelection = (int pos) =>
                                    {
                                        if (pos == positionInList)
                                        {
                                            Update3DModelData(category.Item1, mitts.Id);
                                        }
                                        accesoriesList.MoveSelectionToItem(positionInList);
                                    };
                                }, false);
                            }

                            break;
                        }
                }

                // Also clear new notification for that spot since they clicked on it anyhow
                button.setNotification(false);
            }
            // The list's own controller callback replaces the LIST handler, including for buttons
            // whose Tag is not a category.
            SetUpdateControllerListCallback(UpdateControllerType.LIST, accesoriesList.controllerListCallback);
        }

        /// <summary>
        /// Moves focus from the list back to the section button of the open category when the list
        /// reports an AccesoriesButton and no sibling is set. Pants and Mitts both return to
        /// btnSection5, while Bats, EyeBlack and Uniform return to btnSection2.
        /// </summary>
        private void AccesoriesList_UpdateControllerList(IInteractiveControl interactiveControl)
        {
            if (interactiveControl is AccesoriesButton accesoriesButton)
            {
                if (NextFocusableSibling == null)
                {
                    // All controller callbacks are cleared before focusing and only the LIST
                    // handler is registered again, so no BUTTON handler remains after this runs.
                    clearUpdateControllerListCallback();
                    if (lastSelection.Tag is Tuple<AthleteCustomizationTypes, LocId, string, AudioID> category)
                    {

                        switch (category.Item1)
                        {
                            case AthleteCustomizationTypes.Bats:
                                btnSection2.focus();
                                break;
                            case AthleteCustomizationTypes.EyeBlack:
                                btnSection2.focus();
                                break;
                            case AthleteCustomizationTypes.Gloves:
                                btnSection4.focus();
                                break;
                            case AthleteCustomizationTypes.Helmets:
                                btnSection1.focus();
                                break;
                            case AthleteCustomizationTypes.Mitts:
                                btnSection5.focus();
                                break;
                            case AthleteCustomizationTypes.Pants:
                                btnSection5.focus();
                                break;
                            case AthleteCustomizationTypes.Shoes:
                                btnSection6.focus();
                                break;
                            case AthleteCustomizationTypes.Sleeves:
                                btnSection3.focus();
                                break;
                            case AthleteCustomizationTypes.Uniform:
                                btnSection2.focus();
                                break;
                        }
                        SetUpdateControllerListCallback(UpdateControllerType.LIST, AccesoriesList_UpdateControllerList);
                    }
                }
            }
        }

        private void TrainingMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            // A tap on the 3D panel moves focus to the back button.
            btnBack.focus();
        }

        /// <summary>
        /// Hides loading, shows and focuses the list, registers the LIST and BUTTON callbacks and
        /// fills the info card. It then runs customizationSetup for the selected athlete and clears
        /// button selections.
        /// </summary>
        private void Init(object param)
        {
            LoadingCompleteOnce = false;
            touchPanel.ShowAthleteStatsChart(false);

            hideLoading();
            showList(accesoriesList);
            accesoriesList.focus();

            SetUpdateControllerListCallback(UpdateControllerType.LIST, AccesoriesList_UpdateControllerList);
            SetUpdateControllerListCallback(UpdateControllerType.BUTTON, (controller) =>
            {
                if (controller is CustomizationSectionButton sectionButton)
                {
                    SelectElement(sectionButton);
                }
            });

            var athleteData = ServiceLocator.Instance.Resolve<AthleteManager>().GetSelectedAthlete();
            SetAthleteInfo(athleteData);

            // Athlete selection and current menu only change once when the customize athlete
            // menu is loaded after having selected an athlete
            customizationSetup(athleteData);

            UnSelectAllButtons();
        }

        private void customizationSetup(Athlete athleteData)
        {
            // Force 3D rebuild for athlete
            ServiceLocator.Instance.Resolve<AthleteManager>().SetAthlete(athleteData.Id);
            // The athlete's categories with new items drive the button markers.
            var categoriesToNotify = athleteData.GetCategoryIdsToNotify();

            // Update button labels depeding on what the selected athlete is as a Batter or Pitcher
            SetButtonsLabels(athleteData, categoriesToNotify);

            // Animate in stat panel
            touchPanel.ShowAthleteStatsChart(show: true, isPitcher: athleteData.IsPitcher);

            // Go to animation data
            if (lastSelection != null)
            {
                // An open section is reopened rather than closed, so its list is rebuilt for the
                // current athlete.
                ReopenLastSelection();
            }
            else
            {
                // With nothing open, the timeline rests on the closed frame.
                GoToAndStop(ANIM_CLOSED);
            }
            showList(accesoriesList);
            // reset() runs after the first reopen, so the branch below focuses the open section's
            // button, sets index 0 and reopens it once more.
            accesoriesList.reset();

            // Focus for the first time unless the lastSelection var has indicated it had a selection
            if (lastSelection == null)
            {
                btnSection1.focus();
            }
            else if (lastSelection != null)
            {
                // categoryTag is the open section's tuple, and every button with the same category
                // type gets focus.
                var categoryTag = lastSelection.Tag as Tuple<AthleteCustomizationTypes, LocId, string, AudioID>;
                foreach (var button in buttonList)
                {
                    if (button.Tag is Tuple<AthleteCustomizationTypes, LocId, string, AudioID> buttonTag)
                    {
                        if (buttonTag.Item1 == categoryTag.Item1)
                        {
                            button.focus();
                        }
                    }
                }
                accesoriesList.InitSelectedIndex(0);
                ReopenLastSelection();
            }

        }

        /// <summary>
        /// Opens the list of the last selected button again instead of toggling it closed.
        /// </summary>
        private void ReopenLastSelection()
        {
            // Clearing lastSelection first keeps SelectElement from treating the same button as a
            // second press and closing the list; SelectElement sets it again.
            var button = lastSelection;
            lastSelection = null;
            SelectElement(button);
        }

        private void GoBack(object obj)
        {
            // Back goes to athlete selection.
            UserInterfaceManager.Instance.ShowMenu(MenuId.ATHLETE_SELECT);
        }

        private void MoveToBack(object obj)
        {
            // Plays the generic back sound and goes to the training menu.
            UserInterfaceManager.Instance.gameSoundsController.PlayUi(AudioID.Generic_Home_Back_v2);
            UserInterfaceManager.Instance.ShowMenu(MenuId.TRAINING);
        }

        private void ChangeToScrollingListUp(object obj)
        {
            // Up from section 5 or 6 focuses section 4. From any other open section it clears
            // selections and unfocuses that button, and with nothing open it focuses section 1.
            if (lastSelection == btnSection5 || lastSelection == btnSection6)
            {
                btnSection4.focus();
            }
            else if (lastSelection != null)
            {
                UnSelectAllButtons();
                lastSelection.unFocus(true);
            }
            else
            {
                btnSection1.focus();
            }
        }
        private void ChangeToScrollingListRight(object obj)
        {
            // Passing the open button takes SelectElement's toggle branch, so right closes the
            // open list and refocuses its button; with nothing open, section 1 gets focus.
            if (lastSelection != null)
            {
                SelectElement(lastSelection);
            }
            else
            {
                btnSection1.focus();
            }
        }
        private void ChangeToScrollingListDown(object obj)
        {
            // Down from section 4 focuses section 5. Other open sections are deselected and
            // unfocused, and with nothing open section 1 is focused.
            if (lastSelection == btnSection4)
            {
                btnSection5.focus();
            }
            else if (lastSelection != null)
            {
                UnSelectAllButtons();
                lastSelection.unFocus(true);
            }
            else
            {
                btnSection1.focus();
            }
        }
    }
}
