/*
 * Defines a perk menu and the visual pieces it is built from. PerksMenu holds four OptionTab
 * fields plus an m_tabs list, a ToggleLongButton, the PerkItem list, the selected and added items,
 * and an animationHolder whose PerkMenuItemPanel exposes a PerksScrollContainer. Each PerkItem
 * pairs a PerkItemButton, which owns the name, description and requirement text fields and a
 * ProgressBar, with a PerkItemButtonPanel that holds a PerkItemActionButton. Every class except
 * the static PerksSharedUtils implements IFastAccess and keeps its own static token map.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Game.Base;
using Ixtarex.Util;
using SharedComponents.UserInterface.Control;
using SharedComponents.UserInterface.Utils;
using UserInterface.Controls.SimplifiedScrolls;
using UserInterface.Core;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Options;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Settings;
using UserInterface.Tools;

namespace UserInterface.Menus.Perks
{
	public class PerksMenu : MenuPlus, IFastAccess
	{
		public MovieClip topLeftHolder;

		public MovieClip leftBackgroundHolder;

		public MovieClip backgroundHolder;

		public PerkMenuItemPanel animationHolder;

		public MenuTitle menuTitle;

		public MenuSubtitle menuSubtitle;

		/// <summary>
		/// readonly, so the reference can be assigned only in an initializer or the constructor,
		/// though the clip it refers to can still change.
		/// </summary>
		private readonly MovieClip _background;

		private ToggleLongButton checkboxToggleRequirements;

		public BackButton btnBack;

		public OptionTab fieldingTab;

		public OptionTab battingTab;

		public OptionTab runningTab;

		public OptionTab pitcherTab;

		protected List<OptionTab> m_tabs;

		public MovieClip topLeftContainer;

		public PerkItem selectedItem;

		public PerkItem addedItem;

		private List<PerkItem> _perkItems;

		private float m_scrollStep;

		private DB.PerkTab m_currentFilter;

		/// <summary>
		/// Private and static: all PerksMenu instances share this one map, and each other class in
		/// this file declares its own.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Init(object param) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PerksMenu() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SetUpButtonsActions() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GoBack(object obj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AdaptToDynamicIsland() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CheckboxToggleRequirements(object data) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CheckTabsForNewMark(DB.PerkTab perkTab) { }

		/// <summary>
		/// previousMenu defaults to null, so a caller may show the menu without naming the menu it
		/// came from; ShowComplete and Hide take the same optional Type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Show(Type previousMenu = null) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ShowComplete(Type previousMenu = null) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetControllerSelection() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Hide(Type nextMenu = null) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitTab(OptionTab tab, string icon, bool activate, DB.PerkTab pTab) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitAllTabs(DB.PerkTab activeTab, DB.PerksAllAthlete.ID chosenPerkId) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OpenSelectedTabAndPerk(DB.PerksAllAthlete.ID perkId) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetTitleName(DB.PerkTab tab) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ChangeTab(object data) { }

		/// <summary>
		/// If chosenPerkId is omitted, the caller passes -1 cast to DB.PerksAllAthlete.ID, and
		/// because a C# enum cast accepts any value of the underlying type, -1 does not have to be
		/// a named member.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdatePerksList(bool onlyUnlocked, DB.PerkTab tab, DB.PerksAllAthlete.ID chosenPerkId = (DB.PerksAllAthlete.ID)(-1)) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ChangeSpecificButtonSpareBenchUp(object obj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ChangeSpecificButtonSpareBenchDown(object obj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void AddListeners() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RemoveListeners() { }

		/// <summary>
		/// Has the (object sender, TouchEventArgs) event-handler shape, so it can be attached to a
		/// touch event with += and removed with -=.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PerkMenu_TouchTap(object sender, TouchEventArgs touchEvent) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PerkActionButtonInteraction(PerkItem perkItem) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PerkSelectInteraction(PerkItem perkItem) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AcceptPerk(DB.PerkTypes perkType) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Resize(float width, float height, float widthDifference, float heightDifference) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveScreenEndLocalPositions() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SelectAthlete(DB.Athlete.ID id) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose() { }

		/// <summary>
		/// Like every SetFastValue in this file, it is reachable only through an IFastAccess
		/// reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}

	/// <summary>
	/// Serves as the type of PerksMenu.animationHolder, and its one field is the scroll container.
	/// </summary>
	public class PerkMenuItemPanel : MovieClipPanel, IFastAccess
	{
		public PerksScrollContainer container;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PerkMenuItemPanel() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}

	public class PerksScrollContainer : ScrollSimpleContainer, IFastAccess
	{
		public float screenEndX;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		/// <summary>
		/// A get-only static auto-property, so only a static initializer or a static constructor of
		/// this class can set it; until then it reads 0.
		/// </summary>
		public static int rightOffset
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void StretchToScreenEnd() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveLocalPosition() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PerksScrollContainer() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}

	/// <summary>
	/// The container, pane and content classes each declare their own screenEndX and
	/// SaveLocalPosition because they derive from three different ScrollSimple base types.
	/// </summary>
	public class PerksScrollPane : ScrollSimplePane, IFastAccess
	{
		public float screenEndX;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveLocalPosition() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PerksScrollPane() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}

	public class PerksScrollContent : ScrollSimpleContent, IFastAccess
	{
		public float screenEndX;

		public int highlightRow;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PerksScrollContent() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveLocalPosition() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}

	public class PerkItem : MovieClipContainer, IFastAccess
	{
		/// <summary>
		/// A compile-time constant, so each use is replaced by the literal 4 and the value cannot
		/// change at run time.
		/// </summary>
		internal const int MaxInRow = 4;

		internal const int ScreenBorderOffset = 25;

		internal const float angleOpticalOffset = -11f;

		private const float WidthInIDE = 268f;

		private const float DefaultItemScale = 0.86f;

		/// <summary>
		/// These four state labels are private to PerkItem, and PerkItemActionButton keeps its own
		/// separate set, which includes a second "locked".
		/// </summary>
		private const string LabelStill = "still";

		private const string LabelSelected = "selected";

		private const string LabelLocked = "locked";

		private const string LabelAdded = "added";

		public PerkItemButton itemButton;

		public PerkItemButtonPanel buttonPanel;

		public DB.PerkTypes m_perkType;

		private DB.EventsPerks m_conditionType;

		/// <summary>
		/// Stored as float, while SetAchievementPerkData receives its values as int; C# converts
		/// int to float implicitly and exactly for magnitudes up to 16,777,216.
		/// </summary>
		private float m_currentValue;

		private float m_targetValue;

		private bool m_added;

		public int _col;

		public int _row;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		/// <summary>
		/// A get-only auto-property, so only a PerkItem constructor or an initializer can assign
		/// it. buttonPanel.actionButton is a separate public, writable reference of the same type.
		/// </summary>
		public PerkItemActionButton ActionButton
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PerkItem() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Init(int col, int row) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdatePosition() { }

		/// <summary>
		/// newMarkerNeeded is passed by ref, so the method reads and may overwrite the caller's own
		/// variable, and one variable passed to several items carries a single result across all of
		/// them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAchievementPerkData(DB.PerkTypes perkType, DB.EventsPerks conditionType, int currentValue,
			int targetValue, bool added, bool visited, ref bool newMarkerNeeded) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clicked() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UnClicked() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddPerk() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemovePerk(bool selected) { }

		/// <summary>
		/// Runs once, before the first instance is created or a static member is accessed; reading
		/// a const does not trigger it, since consts are compiled in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static PerkItem() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}

	public class ProgressBar : MovieClip, IFastAccess
	{
		public Textfield tfProgress;

		public MovieClip checkMark;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProgressBar() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetProgression(float value, float target) { }

		/// <summary>
		/// Write-only: callers can set the percentage but cannot read it back.
		/// </summary>
		public int ProgressPercents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}

	public class PerkItemButton : GenericAudioButton, IFastAccess
	{
		public MovieClip newMark;

		public MovieClip highlight;

		public MovieClip perkIcon;

		public Textfield tfPerkName;

		public int visibleRows;

		public Textfield tfDescription;

		public Textfield tfRequirements;

		public ProgressBar progressBar;

		private bool m_isRequirementsSelected;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		/// <summary>
		/// Private constructor, so no code outside PerkItemButton can create an instance with new.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private PerkItemButton() { }

		/// <summary>
		/// Overrides only the setter of the base State, and any base getter is inherited unchanged.
		/// </summary>
		public override string State
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetTexts(string name, string description, string condition) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetIcon(string perkFrame) { }

		/// <summary>
		/// Write-only from outside the class.
		/// </summary>
		public bool IsRequirementsSelected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}

	public class PerkItemButtonPanel : MovieClipPanel, IFastAccess
	{
		public PerkItemActionButton actionButton;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UnClick() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Click() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PerkItemButtonPanel() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}

	public class PerkItemActionButton : GenericAudioButton, IFastAccess
	{
		/// <summary>
		/// Spelled the same as PerkItem's LabelLocked but declared separately, so changing one
		/// constant leaves the other as it was.
		/// </summary>
		private const string LabelLocked = "locked";

		private const string LabelAdd = "add";

		private const string LabelRemove = "remove";

		public Textfield tfCaption;

		public MovieClip highlight;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PerkItemActionButton() { }

		public override string State
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLocked() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAdded() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetNotAdded() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}

	/// <summary>
	/// Adds nothing beyond its IFastAccess implementation and takes everything else from
	/// AudioToggleButton.
	/// </summary>
	public class ToggleLongButton : AudioToggleButton, IFastAccess
	{
		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ToggleLongButton() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}

	/// <summary>
	/// A static class, so it cannot be instantiated or inherited. NotchScreenProportions is a
	/// writable static float that any code in the assembly can read or set, and the static
	/// constructor runs once before it is first accessed.
	/// </summary>
	internal static class PerksSharedUtils
	{
		internal static float NotchScreenProportions;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static PerksSharedUtils() { }
	}
}
