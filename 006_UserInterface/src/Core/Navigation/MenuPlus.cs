/*
 * Adds shared menu behaviour on top of Menu. It slides the menu in and out with tweens and fills
 * ListView controls with athlete card data taken from the team and the database. It also creates,
 * places and disposes 3D athlete models and half-transparent ghost models, which are kept in the
 * MenuUtilities dictionaries. Bridge components, the database, controller input and the player
 * profile arrive through IFastAccess.SetFastValue, whose per-field setters attach or detach event
 * handlers. Show attaches listeners and starts the slide-in; Hide slides out, and its completion
 * clears the bridges and listeners before raising the hidden event.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Casper.Cluster;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine.UI.Controls;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Aspects;
using DB;
using UserInterface.Core.Config;
using UserInterface.Menus.Customization;
using Ixtarex.Util.Analytics.Events;
using UserInterface.Sequences;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Rooms;

namespace UserInterface.Core.Navigation {
	[Replaceable]
	public partial class MenuPlus : Menu, IFastAccess {

		/// <summary>
		/// Passed as the second argument to SetAvatar in SetPlayerProfile. Because it is a const
		/// false, every call receives the same value.
		/// </summary>
		protected const bool USE_SMALL_AVATARS = false;

		/// <summary>
		/// The bridge fields are assigned through SetFastValue, which also attaches their handlers.
		/// HideComplete later sets alertBridge and mainBridge back to null after clearing their
		/// pop-up stacks.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		protected LoadingBridgeComponent loadingBridge;
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		protected FreemiumBridgeComponent freemiumBridge;
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		protected AlertBridgeComponent alertBridge;
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		protected MainBridgeComponent mainBridge;

		/// <summary>
		/// Set only by SetFastValue. No handlers are attached for it.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		protected Menus.Shared.MenuAnimator menuAnimator;

		#region Built-in methods
		public MenuPlus() {
		}

		/// <inherited/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetLanguage() {
		}

		/// <summary>
		/// The cache held by MenuUtilities is emptied before the base teardown runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose() {
			MenuUtilities.menuCache.Clear();
			base.Dispose();
		}

		/// <inherited/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnAddedToStage(object sender, EventArgs e) {
			base.OnAddedToStage(sender, e);
		}

		/// <inherited/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnRemovedFromStage(object sender, EventArgs e) {
			base.OnRemovedFromStage(sender, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Resize(float width, float height, float widthDifference, float heightDifference) {
		}

		/// <inherited/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Hide(Type nextMenu = null) {

			// Slides the menu from the left-aligned x to minus its own width. For a width of 1136,
			// the end x is -1136. HideComplete receives nextMenu only when the tween completes.
			AddTween(new Ixtarex.Casper.Animation.Tween.Args {
				AnimatedInstance = this,
				StartValues = new { x = UIAlign.Left },
				EndValues = new { x = -this.Width },
				Ease = TweenAnimations.HideEase,
				Duration = TweenAnimations.TweenHideTime,
				Overwrite = MovieScriptOverwrite.TargetProperty,
				OnCompleteDelegate = (tween, param) => HideComplete(nextMenu)
			});
		}

		/// <summary>
		/// Order matters here. The pop-up stacks are cleared while the bridge references are still
		/// set, then the fields are nulled and the listeners removed, and TriggerHidden fires last.
		/// Because the fields are nulled directly, a later SetFastValue with the same bridge sees a
		/// change and attaches that bridge's handlers again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void HideComplete(Type nextMenu) {

			if (alertBridge != null) {
				alertBridge.ClearPopUpStack();
				alertBridge = null;
			}

			if (mainBridge != null)
			{
				mainBridge.ClearPopUpStack();
				mainBridge = null;
			}
			RemoveListeners();
			RemoveAllEventListeners();
			TriggerHidden();
		}

		/// <inherited/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Show(Type previousMenu = null) {

			// The listener and button hooks run before anything is shown or animated.
			AddListeners();
			SetUpButtonsActions();

			// Every Show resets the header title to this fixed text, replacing any title that was
			// set before Show.
			Header.TitleText = "Placeholder title";
            
            // Resize is virtual and empty in this class, so both calls only do something through
            // overrides. Each call passes the full stage size with zero differences.
            Resize(UIStage.StageWidth, UIStage.StageHeight, 0, 0);
			Header.Show();

			this.Resize(UIStage.StageWidth, UIStage.StageHeight, 0, 0);
			this.ShowFooter();

			// PositionY is reset and the slide-in runs from right-aligned to left-aligned x.
			// ShowComplete, and with it TriggerShown, runs only when the tween completes.
			PositionY = 0;
			AddTween(new Ixtarex.Casper.Animation.Tween.Args {
				AnimatedInstance = this,
				StartValues = new { x = UIAlign.Right },
				EndValues = new { x = UIAlign.Left },
				Ease = TweenAnimations.ShowEase,
				Duration = TweenAnimations.TweenTime,
				Overwrite = MovieScriptOverwrite.TargetProperty,
				OnCompleteDelegate = (tween, param) => ShowComplete(previousMenu)
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void ShowComplete(Type previousMenu) {
			TriggerShown();
		}


		/// <summary>
		/// Register the listeners that control browser events or site events
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void AddListeners() {
		}

		/// <summary>
		/// Stop listening broser or site events 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void RemoveListeners() {
		}

		/// <summary>
		/// Process the events order 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void SetUpButtonsActions() {

		}
		#endregion

		#region Override behaviours
		/// <summary>
		/// Set up double column to display three cost-athletes
		/// </summary>
		/// <param name="listView"></param>
		/// <param name="listData"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ShowAthletesInList(ListView listView, List<AthleteCardBaseData> listData) {

			// Returns without touching listView when either argument is null.
			if (listView == null)
			{
				return;
			}

			if (listData == null)
			{
				return;
			}

			PartnersListItemData itemData = new PartnersListItemData();
			itemData.data = new List<PartnerCardData>();

			// Cards keep the order of listData. An athlete missing from the team, or one whose
			// archetype is not active in the database, is skipped, so the view can show fewer
			// cards than listData holds.
			foreach (AthleteCardBaseData athleteData in listData)
			{

				Athlete athlete = GameManager.Instance.Team.GetAthlete(athleteData.athleteId);

				if (athlete == null)
				{
					continue;
				}
				// The stars label reads owned over maximum, so 3 owned out of 5 gives "3 / 5".
				int ownedStars = 0;
				ownedStars = athlete.StarsOwned(database);

				Archetype archetype = database.FindActive<Archetype>(athlete.ArchetypeID);

				if (archetype == null)
				{
					continue;
				}

				PartnerCardData cardData = new PartnerCardData();
				cardData.id = athleteData.athleteId;
				cardData.displayWildcards = false;
				// Only players can show wildcards. The flag is true when team chemistry reports a
				// possible bonus whose wild value is above zero for this player.
				if (athlete is Player player)
				{
					ChemistryRules possibleBonus = GameManager.Instance.Career.teamChemistry.GetPossibleChemBonusForPlayer(player, database);
					cardData.displayWildcards = possibleBonus.wild > 0;
				}
				cardData.archetypeTextureName = archetype.textureName;

				cardData.raritylabelText = Utils.LocalizeString(archetype.parentArchetype.locRarityTextId);

				// Managers get their localized full name; every other athlete uses FullName as it
				// is.
				if (athlete is Manager manager)
				{
					cardData.namelabelText = Utils.LocalizeString(manager.locFullNameID);
				}
				else
				{
					cardData.namelabelText = athlete.FullName;
				}

				cardData.dispayPartnerIcon = false;
				cardData.playBtnIsEnabled = false;
				cardData.dispayWildcardsIcon = false;
				cardData.showStars = true;
				cardData.starsLabelText = ownedStars + " / " + athlete.StarsMax;

				UserInterface.Tools.Cheats.Console.Log("[Menu] owned stars " + ownedStars + " StarMax " + athlete.StarsMax);

				itemData.data.Add(cardData);

			}

			// The view's data is replaced as a whole, and its width is set to the stage width.
			listView.Data = itemData;
			listView.Width = UIStage.StageWidth;
		}


		/// <summary>
		/// Set up double column to display decks, rosters ...
		/// </summary>
		/// <param name="listView"></param>
		/// <param name="obj"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ShowAthletesInList(ListView listView, object obj, OrderType orderType, bool isAscendent) {

			// Returns without changes when listView or obj is null, and also when obj is not a
			// Roster, a Deck or a Staff.
			if (listView == null)
			{
				return;
			}

			if (obj == null)
			{
				return;
			}

			List<AthleteCardBaseData> listData = null;

			// Rosters and decks are expanded into one entry per athlete in their pool, and the
			// entries then go to the sorting overload.
			if (obj is Roster roster)
			{

				Pool<Athlete> athletePool = roster.CreatePool(database);
				listData = new List<AthleteCardBaseData>();

				foreach (Athlete athlete in athletePool)
				{
					AthleteCardBaseData athleteData = new AthleteCardBaseData();
					athleteData.athleteId = athlete.m_id;

					if (athlete is Manager manager)
					{
						athleteData.subNameLabelText = Utils.LocalizeString(manager.locFullNameID);
					}
					else
					{
						athleteData.subNameLabelText = athlete.FullName;
					}

					listData.Add(athleteData);
				}

				ShowAthletesInList(listView, listData, orderType, isAscendent);

			}
			else if (obj is Deck deck)
			{

				Pool<Athlete> athletePool = null;

				// A deck without a database is attached to this menu's database before CreatePool
				// is called with it.
				if (deck.database == null)
				{
					deck.AttachToDB(database);
				}

				athletePool = deck.CreatePool(database);
				listData = new List<AthleteCardBaseData>();

				foreach (Athlete athlete in athletePool)
				{
					AthleteCardBaseData athleteData = new AthleteCardBaseData();
					athleteData.athleteId = athlete.m_id;

					if (athlete is Manager manager)
					{
						athleteData.subNameLabelText = Utils.LocalizeString(manager.locFullNameID);
					}
					else
					{
						athleteData.subNameLabelText = athlete.FullName;
					}

					listData.Add(athleteData);
				}

				ShowAthletesInList(listView, listData, orderType, isAscendent);
			}
			else if (obj is Staff staff)
			{
				// Staff produces a single card: the manager when present, otherwise the coach. It
				// goes through the unsorted overload, so orderType and isAscendent are not used.
				// With neither set, the list view keeps its previous data.
				listData = new List<AthleteCardBaseData>();

				if (staff.Manager != null)
				{
					AthleteCardBaseData athleteData = new AthleteCardBaseData();
					athleteData.athleteId = staff.Manager.ID;
					athleteData.subNameLabelText = Utils.LocalizeString(staff.Manager.locFullNameID);
					listData.Add(athleteData);

					ShowAthletesInList(listView, listData);
				}
				else if (staff.Coach != null)
				{

					AthleteCardBaseData athleteData = new AthleteCardBaseData();
					athleteData.athleteId = staff.Coach.ID;
					athleteData.subNameLabelText = Utils.LocalizeString(staff.Coach.locFullNameID);
					listData.Add(athleteData);

					ShowAthletesInList(listView, listData);
				}

			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ShowAthletesInList(ListView listView, List<AthleteCardBaseData> listData, OrderType orderType, bool isAscendent) {

			// Returns without changes when either argument is null.
			if (listData == null || listView == null)
			{
				return;
			}

			// Sorting works on an array copy, so the caller's listData keeps its original order.
			AthleteCardBaseData[] listArray = listData.ToArray();

			Comparison<AthleteCardBaseData> sortFunction = null;

			// OrderType values other than Duration, Height and Rarity leave the order as it was
			// given.
			switch (orderType)
			{
				case OrderType.Duration: sortFunction = MenuUtilities.AthleteCardDataDurationSort; break;
				case OrderType.Height: sortFunction = MenuUtilities.AthleteCardDataHeightSort; break;
				case OrderType.Rarity: sortFunction = MenuUtilities.AthleteCardDataRaritySort; break;
				default: break;
			}

            if (sortFunction != null)
                Array.Sort(listArray, sortFunction);

			// isAscendent reverses the array after sorting, so a sorted A, B, C becomes C, B, A.
			// With no comparer chosen, it simply reverses the input order.
			if (isAscendent)
			{
				listArray = Utils.ReverseArrays(listArray);
			}

			Player player;

			PartnersListItemData itemData = new PartnersListItemData();
			itemData.data = new List<PartnerCardData>();

			// An athlete is skipped when it is missing from the team, has no Owned record, or has
			// no active archetype, so the view can hold fewer cards than the input.
			foreach (AthleteCardBaseData athleteData in listArray)
			{

				Athlete athlete = GameManager.Instance.Team.GetAthlete(athleteData.athleteId);

				if (athlete == null)
				{
					continue;
				}

				int ownedStars = 0;
				ownedStars = athlete.StarsOwned(database);

				Owned owned = database.index.owned.GetOwnedByContent(athleteData.athleteId);
				if (owned == null)
				{
					continue;
				}

				Archetype archetype = database.FindActive<Archetype>(athlete.ArchetypeID);
				if (archetype == null)
				{
					continue;
				}

				PartnerCardData cardData = new PartnerCardData();
				cardData.id = athleteData.athleteId;

				// The wildcards flag ends up as whether the player's possible chemistry bonus has
				// a wild value above zero. Non-players get false.
				if (athlete is Player)
				{
					player = athlete as Player;
					ChemistryRules possibleBonus = GameManager.Instance.Career.teamChemistry.GetPossibleChemBonusForPlayer(player, database);
					cardData.displayWildcards = true;
					cardData.displayWildcards = possibleBonus.wild > 0;
				}
				else
				{
					cardData.displayWildcards = false;
				}

				cardData.archetypeTextureName = archetype.textureName;

				cardData.raritylabelText = Utils.LocalizeString(archetype.parentArchetype.locRarityTextId);

				if (athlete is Manager manager)
				{
					cardData.namelabelText = Utils.LocalizeString(manager.locFullNameID);
				}
				else
				{                    
                    cardData.namelabelText = athlete.FullName;
				}

				// Duration is shown only for MLBPlayer entities, and its text is formatted from
				// owned.durationCM with the same GetLabelHeight helper.
				if (owned.metricItemID.Is(EntityType.MLBPlayer))
				{
					cardData.showDuration = true;
					cardData.durationLabelText = Utils.GetLabelHeight(owned.durationCM);
				}
				else
				{
					cardData.showDuration = false;
				}

                // showHeight ends up false in both branches. The height text is still filled in
                // for entities that are not MLBCatcher.
                if (owned.metricItemID.Is(EntityType.MLBCatcher))
                {
                    cardData.showHeight = false;
                }
                else
                {
                    cardData.showHeight = false; // showing no height in the generic menus for now
                    cardData.heightLabelText = Utils.GetLabelHeight(owned.heightCM);
                }

                cardData.dispayPartnerIcon = false;
				cardData.playBtnIsEnabled = false;
				cardData.dispayWildcardsIcon = false;
				cardData.showStars = true;
				cardData.starsLabelText = ownedStars + " / " + athlete.StarsMax;

				UserInterface.Tools.Cheats.Console.Log("[Menu] owned stars " + ownedStars + " StarMax " + athlete.StarsMax);

				itemData.data.Add(cardData);

			}

			listView.Data = itemData;
			listView.Width = UIStage.StageWidth;
		}

		#endregion

		#region Athlete 3DModel
		/// <summary>
		/// Tell if the profile is laoded
		/// </summary>
		protected bool IsProfileLoaded {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return UserInterface.GameState.IsProfileLoaded(); }
		}

		/// <summary>
		/// Load all 3D models that will be shown in the menu the player just entered 
		/// </summary>
		/// <param name="athleteId">The athlete's id that will be loaded</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void Load3DModelData(DB.Athlete.ID athleteId) {
			// Requests the athlete's customization data first, then the detached athlete data.
			// Every model-creating method below calls this before it loads a model.
			UserInterface.Utils.GetGameManager().RequireAthleteCustomizationData(athleteId);
			UserInterface.Utils.GetGameManager().RequireDetachedAthleteData(athleteId);
		}

		/// <summary>
		/// Wait until the athlete finish the process Save Player Customization, then show a notification
		/// </summary>
		/// <param name="obj">The object will be processed by the native side</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void SaveAthleteCustomization(object obj) {
			// Does nothing without an alert bridge. Each call shows the alert and adds one more
			// onClose handler that stops the bridge's waiting state. That handler reads the
			// alertBridge field when the window closes, not at the time it was added.
			if (alertBridge != null)
			{
				alertBridge.Show(obj);
				alertBridge.onClose += (window) => { alertBridge.StopWaiting(); };
			}
		}

		/// <summary>
		/// Change subsection depends on the buttons
		/// </summary>
		/// <param name="athleteCustomizationType">The current Customization section</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ChangeCustomizationSectionSelected(AthleteCustomizationTypes athleteCustomizationType) {

			// Maps each customization type to a menu section and a button index. For example, HAIR
			// opens UVEDITHAIR at index 1, while BATTING_T and FUNCTIONAL_APPEARANCE share
			// UVCHANGEBATTINGTENDENCY at indexes 3 and 0. Any other type does nothing.
			switch (athleteCustomizationType)
			{
				case AthleteCustomizationTypes.BATTING_T: this.ChangeSectionSelected(MenuSection.UVCHANGEBATTINGTENDENCY, 3); break;
				case AthleteCustomizationTypes.FACE: this.ChangeSectionSelected(MenuSection.UVEDITFACE, 1); break;
				case AthleteCustomizationTypes.FUNCTIONAL_APPEARANCE: this.ChangeSectionSelected(MenuSection.UVCHANGEBATTINGTENDENCY, 0); break;
				case AthleteCustomizationTypes.HAIR: this.ChangeSectionSelected(MenuSection.UVEDITHAIR, 1); break;
				case AthleteCustomizationTypes.HEADWEAR: this.ChangeSectionSelected(MenuSection.UVEDITHEADWEAR, 1); break;                                
			}
		}

		/// <summary>
		/// Change subsection depends on the buttons
		/// </summary>
		/// <param name="menuSection">The new menu selected</param>
		/// <param name="clubId">The new club selected</param>
		/// <param name="index">The new button selected</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ChangeSectionSelected(MenuSection menuSection, Club.ID clubId, int index = 0) {

			// Only the team color section switches the team's uniform to clubId and reloads
			// DBTransmutation before navigating. Other sections ignore clubId.
			if (menuSection == MenuSection.UVEDITTEAMCOLOR)
			{
				(GameManager.Instance.Team as Core.Team).SetUniform(clubId);
				DBTransmutation.Reload();
			}

			// The shared MenuData is replaced before RequestMenu, so the section and index are
			// already in place when the customization menu is requested.
			MenuUtilities.MenuData = new MenuData { section = menuSection };
			MenuUtilities.MenuData.index = index;
			Navigation.RequestMenu<Menus.Customization.CareerCustomization.ME_CC_Menu>();
		}

		/// <summary>
		/// Change subsection depends on the buttons
		/// </summary>
		/// <param name="menuSection">The new menu selected</param>
		/// <param name="index">The new button selected</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ChangeSectionSelected(MenuSection menuSection, int index = 0) {

			// Same steps as the clubId overload, without the uniform change.
			MenuUtilities.MenuData = new MenuData { section = menuSection };
			MenuUtilities.MenuData.index = index;
			Navigation.RequestMenu<Menus.Customization.CareerCustomization.ME_CC_Menu>();
		}

		/// <summary>
		/// Position the 3D model of the player in the slot 
		/// </summary>
		/// <param name="athleteId">The id the player we will position</param>
		/// <param name="loader">The parent that will display the 3D model</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void PositionAthlete3DModel(Athlete.ID athleteId, MovieClip loader) {

			// Only athletes with an entry in activeModels are moved, and a key mapped to null is
			// ignored.
			if (MenuUtilities.activeModels.ContainsKey(athleteId.eid))
			{
                
                if (MenuUtilities.activeModels[athleteId.eid] != null)
				{
					// The anchor is the loader's horizontal center at 80 percent of its height: x
					// = parent X + loader X + MaxWidth / 2, and y = grandparent Y + loader Y +
					// MaxHeight / 10 * 8. With parent X 100, loader X 20, MaxWidth 200,
					// grandparent Y 50, loader Y 10 and MaxHeight 300, the model goes to (220,
					// 300).
					MenuUtilities.activeModels[athleteId.eid].position = new Vector2(((DisplayObjectContainer)loader.Parent).X + loader.X + loader.MaxWidth / 2, ((DisplayObjectContainer)loader.Parent.Parent).Y + loader.Y + loader.MaxHeight / 10 * 8);                    
                }
			}
		}

		/// <summary>
		/// Position the 3D model of the player in the slot 
		/// </summary>
		/// <param name="athleteId">The id the player we will position</param>
		/// <param name="position">The position of the placeholder that will contain the display 3D model</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void PositionAthlete3DModel(Athlete.ID athleteId, Vector2 position) {

			// Follows the same lookup rules as the loader overload, but the caller supplies the
			// screen position directly.
			if (MenuUtilities.activeModels.ContainsKey(athleteId.eid))
			{
				if (MenuUtilities.activeModels[athleteId.eid] != null)
				{
					MenuUtilities.activeModels[athleteId.eid].position = position;
				}

			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void PositionGhost3DModel(int ghostId, Vector2 position) {
			// Ghosts are keyed by an int id in activeGhosts. A missing or null entry is ignored.
			if (MenuUtilities.activeGhosts.ContainsKey(ghostId))
			{
				if (MenuUtilities.activeGhosts[ghostId] != null)
				{
					MenuUtilities.activeGhosts[ghostId].position = position;
				}

			}
		}

		/// <summary>
		/// Create the ghost of the player
		/// </summary>
		/// <param name="data">The data of the player</param>
		/// <param name="ghostID">The id of the ghost</param>
		/// <param name="loader">The placeholder that will contain the 3D model</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CreateGhost3DModel(Athlete3DModelData data, int ghostID, MovieClip loader) {
			// Nothing happens unless ghostID has an entry in athletesInLoadingScreen, which
			// supplies the model id.
			if (MenuUtilities.athletesInLoadingScreen.ContainsKey(ghostID))
			{
				if (MenuUtilities.activeGhosts.ContainsKey(ghostID))
				{
					// An existing ghost is only moved. Its y offset uses MaxHeight / 6 instead of
					// the 8/10 used at creation, so with MaxHeight 300 the offset is 50 rather
					// than 240.
					if (MenuUtilities.activeGhosts[ghostID] != null)
					{
						PositionGhost3DModel(ghostID, new Vector2(((DisplayObjectContainer)loader.Parent).X + loader.X + loader.MaxWidth / 2, ((DisplayObjectContainer)loader.Parent.Parent).Y + loader.Y + loader.MaxHeight / 6));
						return;
					}
					else
					{
						// A key mapped to null is handed to disposeModelAndTexture and then
						// removed, so a fresh ghost is built below.
						Utils.GetGameManager().disposeModelAndTexture(null, MenuUtilities.activeGhosts[ghostID]);
                        MenuUtilities.activeGhosts[ghostID] = null;
						MenuUtilities.activeGhosts.Remove(ghostID);
					}
				}


				Load3DModelData(data.athleteId);


				int modelId = MenuUtilities.athletesInLoadingScreen[ghostID].modelId;
				// Camera depth comes from the model id and the loader's MaxHeight, divided by
				// RenderScaleMultiplier.
				float cameraZ = UIUtils.GetCameraZ(modelId, loader.MaxHeight, 1) / UIUtils.RenderScaleMultiplier;
                var position = new Vector2(((DisplayObjectContainer)loader.Parent).X + loader.X + loader.MaxWidth / 2, ((DisplayObjectContainer)loader.Parent.Parent).Y + loader.Y + loader.MaxHeight / 10 * 8);
				// If the load yields no Model, null stays stored under ghostID. The next call
				// finds that entry and takes the dispose-and-rebuild path.
				MenuUtilities.activeGhosts[ghostID] = model_util.load(data.team, data.athleteId, modelId, data.type, cameraZ, 10, position, true).resource as Model;

				if (MenuUtilities.activeGhosts[ghostID] == null)
					return;

				// A loaded ghost gets a self-affecting disposer built from the team and athlete
				// id, a setStandAlone call with -1 and the menu idle blend time, opacity 0.5 and
				// the ghost flag.
				MenuUtilities.activeGhosts[ghostID].addDisposer(new SelfAffectingModel(new object[] { data.team, data.athleteId }), true);

				MenuUtilities.activeGhosts[ghostID].setStandAlone(0, -1, Sequence.MenuIdleBlendTime);
				MenuUtilities.activeGhosts[ghostID].opacity = 0.5f;
				MenuUtilities.activeGhosts[ghostID]["ghost"] = true;
			}
		}

		/// <summary>
		/// Create the ghost of the player
		/// </summary>
		/// <param name="data">The data of the player</param>
		/// <param name="ghostID">The id of the ghost</param>
		/// <param name="screenPosition">The position of the placeholder that will contain the display 3D model</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CreateGhost3DModel(Athlete3DModelData data, int ghostID, Vector2 screenPosition) {

			// Same flow as the loader overload, except that new and existing ghosts both use
			// screenPosition.
			if (MenuUtilities.athletesInLoadingScreen.ContainsKey(ghostID))
			{
				if (MenuUtilities.activeGhosts.ContainsKey(ghostID))
				{
					if (MenuUtilities.activeGhosts[ghostID] != null)
					{
						PositionGhost3DModel(ghostID, screenPosition);
						return;
					}
					else
					{
						Utils.GetGameManager().disposeModelAndTexture(null, MenuUtilities.activeGhosts[ghostID]);
						MenuUtilities.activeGhosts[ghostID] = null;
						MenuUtilities.activeGhosts.Remove(ghostID);
					}
				}

				Load3DModelData(data.athleteId);

				int modelId = MenuUtilities.athletesInLoadingScreen[ghostID].modelId;
				// Camera depth here uses a fixed height of 80 in place of a loader size.
				float cameraZ = UIUtils.GetCameraZ(modelId, 80, 1) / UIUtils.RenderScaleMultiplier;
				MenuUtilities.activeGhosts[ghostID] = model_util.load(data.team, data.athleteId, modelId, data.type, cameraZ, 10, screenPosition, true).resource as Model;

				if (MenuUtilities.activeGhosts[ghostID] == null)
					return;

				MenuUtilities.activeGhosts[ghostID].addDisposer(new SelfAffectingModel(new object[] { data.team, data.athleteId }), true);

				MenuUtilities.activeGhosts[ghostID].setStandAlone(0, -1, Sequence.MenuIdleBlendTime);
				MenuUtilities.activeGhosts[ghostID].opacity = 0.5f;
				MenuUtilities.activeGhosts[ghostID]["ghost"] = true;
			}
		}

		/// <summary>
		/// Remove all update events in game and delete the object 3D from memory
		/// </summary>
		/// <param name="ghostID">The ghost we will attack</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RemoveGhost3DModel(int ghostID) {

			// The model is disposed before its entry is cleared and removed. Unknown ids are
			// ignored.
			if (MenuUtilities.activeGhosts.ContainsKey(ghostID))
			{
				Utils.GetGameManager().disposeModelAndTexture(null, MenuUtilities.activeGhosts[ghostID]);
				MenuUtilities.activeGhosts[ghostID] = null;
				MenuUtilities.activeGhosts.Remove(ghostID);
			}
		}

		/// <summary>
		/// Create the 3D model player in a loader
		/// </summary>
		/// <param name="data">The data of the player</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void Create3DModel(Athlete3DModelData data) {

			// Models are keyed by the athlete's eid and require an entry in
			// athletesInLoadingScreen. That entry's placeholder, cast to MovieClip, serves as the
			// loader for size and position.
			if (MenuUtilities.athletesInLoadingScreen.ContainsKey(data.athleteId.eid))
			{
				MovieClip loader = (MenuUtilities.athletesInLoadingScreen[data.athleteId.eid].placeholder as MovieClip);

				// Any existing model for the athlete is disposed and removed first, so each call
				// builds a fresh one. Model data is requested in both branches.
				if (MenuUtilities.activeModels.ContainsKey(data.athleteId.eid))
				{
                    MenuUtilities.activeModels[data.athleteId.eid]?.dispose();
                    MenuUtilities.activeModels[data.athleteId.eid] = null;                        
                    MenuUtilities.activeModels.Remove(data.athleteId.eid);
							
					Load3DModelData(data.athleteId);
				}
				else
				{
					Load3DModelData(data.athleteId);
				}

				int modelId = MenuUtilities.athletesInLoadingScreen[data.athleteId.eid].modelId;
				float cameraZ = UIUtils.GetCameraZ(modelId, loader.MaxHeight, 1) / UIUtils.RenderScaleMultiplier;
                
                Vector2 position = new Vector2(((DisplayObjectContainer)loader.Parent).X + loader.X + loader.MaxWidth / 2, ((DisplayObjectContainer)loader.Parent.Parent).Y + loader.Y + loader.MaxHeight / 10 * 8);
					
				MenuUtilities.activeModels[data.athleteId.eid] = model_util.load(data.team, data.athleteId, modelId, data.type, cameraZ, 10, position, true).resource as Model;                
				SharedComponents.ErrorReporting.Utils.Log.Debug("[MenuPlus] Create3DModel - " + modelId + " " + ((EntityRef<Athlete>)data.athleteId).Label(database) + " position " + MenuUtilities.activeModels[data.athleteId.eid]?.position + " " + MenuUtilities.activeModels[data.athleteId.eid]);

				// As with ghosts, a failed load leaves null stored under the key, and the next
				// call clears it.
				if (MenuUtilities.activeModels[data.athleteId.eid] == null)
					return;

				MenuUtilities.activeModels[data.athleteId.eid].addDisposer(new SelfAffectingModel(new object[] { data.team, data.athleteId }), true);

				// Booster models get RandomValue(1, 24) truncated to an int as the second
				// setStandAlone argument; all others get -1.
				if (data.isBooster)
				{
					MenuUtilities.activeModels[data.athleteId.eid].setStandAlone(0, (int)Ixtarex.Util.Random.RandomValue(1f, 24f), Sequence.MenuIdleBlendTime);
				}
				else
				{
					MenuUtilities.activeModels[data.athleteId.eid].setStandAlone(0, -1, Sequence.MenuIdleBlendTime);
				}
			}
		}

		/// <summary>
		/// Set the 3D model player in a loaders
		/// </summary>
		/// <param name="data">The data of the player</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void Set3DModel(Athlete3DModelData data) {
			// Reuses an existing model without loading. A non-null, non-booster model is marked
			// animated and has setStandAlone applied again, while booster or null entries keep
			// their state.
			if (MenuUtilities.athletesInLoadingScreen.ContainsKey(data.athleteId.eid))
			{
				MovieClip loader = (MenuUtilities.athletesInLoadingScreen[data.athleteId.eid].placeholder as MovieClip);

				if (MenuUtilities.activeModels.ContainsKey(data.athleteId.eid))
				{
					// Place model
					if (MenuUtilities.activeModels[data.athleteId.eid] != null && !data.isBooster)
					{
						MenuUtilities.activeModels[data.athleteId.eid].isAnimated = true;
						MenuUtilities.activeModels[data.athleteId.eid].setStandAlone(0, -1, Sequence.MenuIdleBlendTime);
					}

					// Moves the model whenever its key exists; PositionAthlete3DModel itself skips
					// null entries.
					PositionAthlete3DModel(data.athleteId, new Vector2(((DisplayObjectContainer)loader.Parent).X + loader.X + loader.MaxWidth / 2, ((DisplayObjectContainer)loader.Parent.Parent).Y + loader.Y + loader.MaxHeight / 10 * 8));
				}				
			}
		}

		/// <summary>
		/// Remove all 3D models active in scene
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RemoveAll3DModel() {

			// Keys are copied into a list first, because removing from a Dictionary while
			// enumerating its key collection throws InvalidOperationException.
			Dictionary<string, Model>.KeyCollection keys = MenuUtilities.activeModels.Keys;
		
			foreach (string key in new List<string>(keys))
			{
				if (MenuUtilities.activeModels.ContainsKey(key))
				{
					MenuUtilities.activeModels[key]?.dispose();
					MenuUtilities.activeModels[key] = null;
					MenuUtilities.activeModels.Remove(key);
				}
			}
		}

		/// <summary>
		/// Remove 3D model of the player's id
		/// </summary>
		/// <param name="athleteId">The player's id</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void Remove3DModel(Athlete.ID athleteId) {
			// Disposes, clears and removes the single entry. Unknown ids are ignored.
			if (MenuUtilities.activeModels.ContainsKey(athleteId.eid))
			{
                MenuUtilities.activeModels[athleteId.eid]?.dispose();
				MenuUtilities.activeModels[athleteId.eid] = null;
                MenuUtilities.activeModels.Remove(athleteId.eid);
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Show a notification that the internet connection is out
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ShowNoNetworkMessage() {
		}

		#endregion

		#region event handlers
		/// <summary>
		/// When the System tell us the game system has reloaded and has another data, now we must update the items in scene from old to new system
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MenuPlus_OnDatabaseReload(object sender, EventArgs e) {
			// The header is shown again only when a footer exists.
			if (footer != null)
			{
				footer.Show();
				Header.Show();
			}
		}
		#endregion

		#region Set Main Components
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetDatabase(DB.Database database) {

			// A null database detaches the reload handler, and any other value attaches it through
			// AddEventListenerOnce.
			if (database == null)
			{
				this.DisposeEventListeners(ref SharedComponents.Resource.OnDatabaseReload, MenuPlus_OnDatabaseReload);
			}
			else
			{
				this.AddEventListenerOnce(ref SharedComponents.Resource.OnDatabaseReload, MenuPlus_OnDatabaseReload);
			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetLoadingBridge(LoadingBridgeComponent bridge) {
			// Both branches act on the loadingBridge field, not on the parameter. SetFastValue
			// therefore calls this with null while the field still holds the old bridge, and with
			// the new bridge only after assigning it.
			if (bridge == null)
			{
				this.DisposeEventListeners(ref loadingBridge.onSetPlayerProfile, UpdateLoadingTeamData);
				this.DisposeEventListeners(ref loadingBridge.OnAdContentInProgress, OnAdContentInProgress);
				this.DisposeEventListeners(ref loadingBridge.OnAdContentCancelled, SequencesForJS.ChangeShowBannersValue);
				this.DisposeEventListeners(ref loadingBridge.OnAdContentLoaded, ResumeAd);
				this.DisposeEventListeners(ref loadingBridge.OnAdContentPlayError, ErrorLoadingAd);
			}
			else
			{
				this.AddEventListenerOnce(ref loadingBridge.onSetPlayerProfile, UpdateLoadingTeamData);
				this.AddEventListenerOnce(ref loadingBridge.OnAdContentInProgress, OnAdContentInProgress);
				this.AddEventListenerOnce(ref loadingBridge.OnAdContentCancelled, SequencesForJS.ChangeShowBannersValue);
				this.AddEventListenerOnce(ref loadingBridge.OnAdContentLoaded, ResumeAd);
				this.AddEventListenerOnce(ref loadingBridge.OnAdContentPlayError, ErrorLoadingAd);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetFreemiumBridge(FreemiumBridgeComponent bridge) {
			// Follows the same rule as the loading bridge: both branches use the freemiumBridge
			// field. The last pair also hooks the subscription event on SharedComponents.Resource,
			// so that handler is attached and detached together with the bridge.
			if (bridge == null)
			{
				this.DisposeEventListeners(ref freemiumBridge.onNotifyComboBreakerSuccess, OnNotifyComboBreakerSuccess);
				this.DisposeEventListeners(ref freemiumBridge.onNotifyComboBreakerFailed, OnNotifyComboBreakerFailed);
				this.DisposeEventListeners(ref freemiumBridge.OnHelpShieldEnd, HelpShieldEnded);
				this.DisposeEventListeners(ref freemiumBridge.OnlowPowerOfferWillShow, OnlowPowerOfferWillShow);
				this.DisposeEventListeners(ref freemiumBridge.OnlowPowerOfferWillPurchase, OnlowPowerOfferWillPurchase);
				this.DisposeEventListeners(ref freemiumBridge.OnlowPowerOfferWillCancel, OnlowPowerOfferWillCancel);
				this.DisposeEventListeners(ref freemiumBridge.OnlowPowerOfferExitClicked, OnlowPowerOfferExitClicked);
				this.DisposeEventListeners(ref freemiumBridge.OnlowPowerOfferNoClicked, OnlowPowerOfferNoClicked);
				this.DisposeEventListeners(ref freemiumBridge.OnProgressSave, FreemiumSaveProgress);
				this.DisposeEventListeners(ref freemiumBridge.OnProgressLoad, FreemiumLoadProgress);
				this.DisposeEventListeners(ref freemiumBridge.OnProgressReceived, OnFreemiumProgressReceived);
				this.DisposeEventListeners(ref freemiumBridge.OnFreemiumLogin, OnFreemiumLogin);
				this.DisposeEventListeners(ref freemiumBridge.OnSubscriptionNeeded, OnSubscriptionNeeded);
				this.DisposeEventListeners(ref freemiumBridge.OnSubscriptionSelected, OnSubscriptionSelected);
				this.DisposeEventListeners(ref freemiumBridge.OnSubscriptionDone, OnSubscriptionDone);
				this.DisposeEventListeners(ref freemiumBridge.OnCrossPromo, OnCrossPromo);
				this.DisposeEventListeners(ref freemiumBridge.OnCrossPromoReady, OnCrossPromoDataReady);
				this.DisposeEventListeners(ref freemiumBridge.onFillItemPackSuccess, OnFillItemPackSuccess);
				this.DisposeEventListeners(ref freemiumBridge.onFillItemPackFailed, OnFillItemPackFailed);
				this.DisposeEventListeners(ref SharedComponents.Resource.OnSubscriptionUpdated, OnSubscriptionUpdated);
			}
			else
			{
				this.AddEventListenerOnce(ref freemiumBridge.onNotifyComboBreakerSuccess, OnNotifyComboBreakerSuccess);
				this.AddEventListenerOnce(ref freemiumBridge.onNotifyComboBreakerFailed, OnNotifyComboBreakerFailed);
				this.AddEventListenerOnce(ref freemiumBridge.OnHelpShieldEnd, HelpShieldEnded);
				this.AddEventListenerOnce(ref freemiumBridge.OnlowPowerOfferWillShow, OnlowPowerOfferWillShow);
				this.AddEventListenerOnce(ref freemiumBridge.OnlowPowerOfferWillPurchase, OnlowPowerOfferWillPurchase);
				this.AddEventListenerOnce(ref freemiumBridge.OnlowPowerOfferWillCancel, OnlowPowerOfferWillCancel);
				this.AddEventListenerOnce(ref freemiumBridge.OnlowPowerOfferExitClicked, OnlowPowerOfferExitClicked);
				this.AddEventListenerOnce(ref freemiumBridge.OnlowPowerOfferNoClicked, OnlowPowerOfferNoClicked);
				this.AddEventListenerOnce(ref freemiumBridge.OnProgressSave, FreemiumSaveProgress);
				this.AddEventListenerOnce(ref freemiumBridge.OnProgressLoad, FreemiumLoadProgress);
				this.AddEventListenerOnce(ref freemiumBridge.OnProgressReceived, OnFreemiumProgressReceived);
				this.AddEventListenerOnce(ref freemiumBridge.OnFreemiumLogin, OnFreemiumLogin);
				this.AddEventListenerOnce(ref freemiumBridge.OnSubscriptionNeeded, OnSubscriptionNeeded);
				this.AddEventListenerOnce(ref freemiumBridge.OnSubscriptionSelected, OnSubscriptionSelected);
				this.AddEventListenerOnce(ref freemiumBridge.OnSubscriptionDone, OnSubscriptionDone);
				this.AddEventListenerOnce(ref freemiumBridge.OnCrossPromo, OnCrossPromo);
				this.AddEventListenerOnce(ref freemiumBridge.OnCrossPromoReady, OnCrossPromoDataReady);
				this.AddEventListenerOnce(ref freemiumBridge.onFillItemPackSuccess, OnFillItemPackSuccess);
				this.AddEventListenerOnce(ref freemiumBridge.onFillItemPackFailed, OnFillItemPackFailed);
				this.AddEventListenerOnce(ref SharedComponents.Resource.OnSubscriptionUpdated, OnSubscriptionUpdated);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetAlertBridge(AlertBridgeComponent bridge) {
			// Acts on the alertBridge field in both branches, in the same way as the loading
			// bridge.
			if (bridge == null)
			{
				this.DisposeEventListeners(ref alertBridge.OnLoadCharactersChanged, OnLoadCharactersChanged);
			}
			else
			{
				this.AddEventListenerOnce(ref alertBridge.OnLoadCharactersChanged, OnLoadCharactersChanged);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetMainBridge(MainBridgeComponent bridge) {

			// Detaching uses the mainBridge field, while attaching uses the parameter.
			// SetFastValue therefore calls this before it assigns the field.
			if (mainBridge != null)
			{
				this.DisposeEventListeners(ref mainBridge.PromptPaused, UpdateMenu);
				this.DisposeEventListeners(ref mainBridge.UpdateQuests, UpdateQuestsData);
				this.DisposeEventListeners(ref mainBridge.UpdateQuestsProgress, UpdateQuestsProgress);
				this.DisposeEventListeners(ref mainBridge.UpdateRewardsData, UpdateRewardsData);
				this.DisposeEventListeners(ref mainBridge.UpdateRewardsProgress, UpdateRewardsProgress);
				this.DisposeEventListeners(ref mainBridge.UpdateQuestData, UpdateQuestData);
				this.DisposeEventListeners(ref mainBridge.UpdateQuestProgress, UpdateQuestProgress);
				this.DisposeEventListeners(ref mainBridge.UpdateQuestInfo, UpdateQuestInfo);
				this.DisposeEventListeners(ref mainBridge.UpdateQuestReward, UpdateQuestReward);
				this.DisposeEventListeners(ref mainBridge.onSaveGame, SequencesForJS.featureSaveGame);
				this.DisposeEventListeners(ref mainBridge.onRestoreGame, SequencesForJS.featureRestoreGame);
				this.DisposeEventListeners(ref mainBridge.onConsumePurchase, SequencesForJS.featureConsumeProduct);
				this.DisposeEventListeners(ref mainBridge.onConsume, SequencesForJS.consumeProduct);
				this.DisposeEventListeners(ref mainBridge.onFreemiumRequest, OnFreemiumRequest);
				this.DisposeEventListeners(ref mainBridge.onAdvertisingId, OnAdvertisingId);
				// onAdvertisingId and its error event share the OnAdvertisingId handler.
				this.DisposeEventListeners(ref mainBridge.onAdvertisingIdError, OnAdvertisingId);
				this.DisposeEventListeners(ref mainBridge.onHRPlayerReady, OnHRPlayerReady);
				this.DisposeEventListeners(ref mainBridge.onLogoutFromPopup, OnLogoutFromPopup);
				this.DisposeEventListeners(ref mainBridge.onManualLowPowerOffer, OnShowManualLowPowerOffer);

			}

			if (bridge == null)
			{
				return;
			}

			this.AddEventListenerOnce(ref bridge.PromptPaused, UpdateMenu);
			this.AddEventListenerOnce(ref bridge.UpdateQuests, UpdateQuestsData);
			this.AddEventListenerOnce(ref bridge.UpdateQuestsProgress, UpdateQuestsProgress);
			this.AddEventListenerOnce(ref bridge.UpdateRewardsData, UpdateRewardsData);
			this.AddEventListenerOnce(ref bridge.UpdateRewardsProgress, UpdateRewardsProgress);
			this.AddEventListenerOnce(ref bridge.UpdateQuestData, UpdateQuestData);
			this.AddEventListenerOnce(ref bridge.UpdateQuestProgress, UpdateQuestProgress);
			this.AddEventListenerOnce(ref bridge.UpdateQuestInfo, UpdateQuestInfo);
			this.AddEventListenerOnce(ref bridge.UpdateQuestReward, UpdateQuestReward);
			this.AddEventListenerOnce(ref bridge.onSaveGame, SequencesForJS.featureSaveGame);
			this.AddEventListenerOnce(ref bridge.onRestoreGame, SequencesForJS.featureRestoreGame);
			this.AddEventListenerOnce(ref bridge.onConsumePurchase, SequencesForJS.featureConsumeProduct);
			this.AddEventListenerOnce(ref bridge.onConsume, SequencesForJS.consumeProduct);
			this.AddEventListenerOnce(ref bridge.onFreemiumRequest, OnFreemiumRequest);
			this.AddEventListenerOnce(ref bridge.onAdvertisingId, OnAdvertisingId);
			this.AddEventListenerOnce(ref bridge.onAdvertisingIdError, OnAdvertisingId);
			this.AddEventListenerOnce(ref bridge.onHRPlayerReady, OnHRPlayerReady);
			this.AddEventListenerOnce(ref bridge.onLogoutFromPopup, OnLogoutFromPopup);
			this.AddEventListenerOnce(ref bridge.onManualLowPowerOffer, OnShowManualLowPowerOffer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetGameBridge(GameBridgeComponent bridge) {

			// Detaching and attaching both use the gameBridge field, which SetFastValue assigns
			// before calling this. A null parameter only detaches.
			if (gameBridge != null)
			{
				this.DisposeEventListeners(ref gameBridge.OnLoadingStatus, UpdateLoadingStatus);
				this.DisposeEventListeners(ref gameBridge.OnEvent, OnReceiveEvent);
			}

			if (bridge == null)
			{
				return;
			}

			this.AddEventListenerOnce(ref gameBridge.OnLoadingStatus, UpdateLoadingStatus);
			this.AddEventListenerOnce(ref gameBridge.OnEvent, OnReceiveEvent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetControllerInput(SharedComponents.UserInterface.Control.ControllerInput input) {
			// Detaching uses the controllerInput field and attaching uses the parameter.
			// SetFastValue assigns the field before this call.
			if (controllerInput != null)
			{
				this.DisposeEventListeners(ref controllerInput.OnControllerChanged, OnControllerChange);
			}

			if (input == null)
			{
				return;
			}

			this.AddEventListenerOnce(ref input.OnControllerChanged, OnControllerChange);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetPlayerProfile(global::Game.BBRPlayerProfileData playerProfile) {

			// A null profile returns at once and leaves every display unchanged.
			if (playerProfile == null)
			{
				return;
			}

			// The pop-up tone setting is read before SetFreeMiumValues runs.
			currentPopUpTone = playerProfile.MySettings.getValueOrDefault<bool>(eSettingId.POPUP_TONE);

			SetFreeMiumValues();

			if (currencyDisplay != null)
			{
				currencyDisplay.RankPoints = playerProfile.Stats.GetValue<int>(eStatisticId.RANK_POINTS);
				currencyDisplay.Bits = playerProfile.Currency.Bits;
				currencyDisplay.SetPoints();
			}

			if (gamerLevelDisplay != null)
			{

				// Level and rank are written only when either one differs from what the display
				// holds.
				int levelValue = playerProfile.Stats.GetValue<int>(eStatisticId.GAMERLEVEL_MY);
				int rankValue = GameManager.Instance.GetLevelRank2(database, levelValue);

				if (gamerLevelDisplay.Level != levelValue
				    || gamerLevelDisplay.Rank != rankValue) {
					gamerLevelDisplay.Level = levelValue;
					gamerLevelDisplay.Rank = rankValue;
				}
			}

			if (teamDisplay != null)
			{
				teamDisplay.Level = playerProfile.Stats.GetValue<int>(eStatisticId.TEAMLEVEL_MY);
			}

			if (userInfo != null)
			{
				// The user name comes from the cluster session alias when both an instance and a
				// session exist; otherwise the current name stays. The profile and avatar are set
				// in either case.
				Ixtarex.Casper.Cluster.ClusterManager userInstance = Ixtarex.Casper.Cluster.ClusterManager.Instance;
				if (userInstance != null)
				{
					SessionInfo sessionInfo = userInstance.@Session;
					if (sessionInfo != null)
					{
						userInfo.UserName = sessionInfo.@Alias;
					}
				}

				userInfo.SetPlayerProfile(playerProfile);
				userInfo.SetAvatar(playerProfile.Avatar, USE_SMALL_AVATARS);
			}

			// The footer shows the gamer level and the number of combo breaker powers.
			if (footer != null)
			{
				footer.PlayerLevel = playerProfile.Stats.GetValue<int>(eStatisticId.GAMERLEVEL_MY);
				footer.BreakerCount = playerProfile.VIP.Powers.GetCount(eVIPPowers.COMBOBREAKER);
			}

			if (miniProfile != null)
			{
				miniProfile.playerRankPoints = playerProfile.Stats.GetValue<int>(eStatisticId.RANK_POINTS);
			}
		}

		#endregion

		#region Fast access map
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) {
			// Each token selects one field. A value that is the same reference as the current one
			// is ignored, so handlers are not attached twice. Otherwise the field is assigned and
			// its setter runs; bridge handlers on the previous value are detached first. Unknown
			// tokens are ignored.
			switch (token)
			{
				case 111090225:
					// SetLoadingBridge(null) runs while the field still holds the old bridge,
					// which is the one it detaches from. The alert and freemium cases follow the
					// same order.
					if (loadingBridge != value)
					{
						if (loadingBridge != null)
							this.SetLoadingBridge(null);
						this.loadingBridge = ((LoadingBridgeComponent)(value));
						if (loadingBridge != null)
							this.SetLoadingBridge(loadingBridge);
					}
					break;
				case 111090224:
					if (freemiumBridge != value)
					{
						if (freemiumBridge != null)
							this.SetFreemiumBridge(null);
						this.freemiumBridge = ((FreemiumBridgeComponent)(value));
						if (freemiumBridge != null)
							this.SetFreemiumBridge(freemiumBridge);
					}
					break;
				case 111090227:
					if (alertBridge != value)
					{
						if (alertBridge != null)
							this.SetAlertBridge(null);
						this.alertBridge = ((AlertBridgeComponent)(value));
						if (alertBridge != null)
							this.SetAlertBridge(alertBridge);
					}
					break;
				case 111090226:
					if (mainBridge != value)
					{
						// SetMainBridge runs before the field is assigned. It detaches from the
						// old bridge still in the field and attaches to the new value passed in.
						this.SetMainBridge(((MainBridgeComponent)(value)));
						this.mainBridge = ((MainBridgeComponent)(value));
					}
					break;
				case 111090233:
					// The animator is stored without any handler work.
					if (menuAnimator != value)
					{
						this.menuAnimator = ((Menus.Shared.MenuAnimator)(value));
					}
					break;
				case 111090228:
					if (gameBridge != value)
					{
						// For the game bridge, controller input, database and profile, the field
						// is assigned before its setter runs.
						this.gameBridge = ((GameBridgeComponent)(value));
						this.SetGameBridge(((GameBridgeComponent)(value)));
					}
					break;
				case 111090231:
					if (controllerInput != value)
					{
						this.controllerInput = ((SharedComponents.UserInterface.Control.ControllerInput)(value));
						this.SetControllerInput(((SharedComponents.UserInterface.Control.ControllerInput)(value)));
					}
					break;
				case 111090230:
					if (database != value)
					{
						this.database = ((DB.Database)(value));
						this.SetDatabase(((DB.Database)(value)));
					}
					break;
				case 111090229:
					if (this.playerProfile != value)
					{
						// Setting the profile to null stores null, but SetPlayerProfile returns
						// early, so the displays keep their old values.
						this.playerProfile = ((global::Game.BBRPlayerProfileData)(value));
						this.SetPlayerProfile(((global::Game.BBRPlayerProfileData)(value)));
					}
					break;
			}
		}
		private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
		#endregion
	}
}
