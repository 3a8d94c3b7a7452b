/*
 * Declares TeamReportMenu, a MenuPlus screen implementing IFastAccess, plus three helpers.
 * SectionHeader is a MovieClip with one text field, titled through a LocId. UnlockedItems is a
 * BaseSection pairing an UnlockedItemsPane with a Scroller, and UnlockedItemsPane is a ScrollPane
 * that accepts a list of UnlockedCardData. The menu holds its child controls in readonly fields,
 * among them one TeamAverageStat, seven TeamRatingStat rows and three SectionHeader instances. It
 * overrides the same MenuPlus hooks for showing, hiding, listeners, button actions, layout,
 * language and disposal. Each method is marked NoInlining.
 */
using DB;
using Game;
using Jeeves.Protocol;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Events;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;
using UserInterface.Core.Navigation;
using UserInterface.Events;
using UserInterface.Menus.Main;
using UserInterface.Menus.Options;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.UserProfile;
using UserInterface.Menus.TeamStats;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Sandbox;
using Texture = Ixtarex.Engine.UI.Flash.Display.Texture;
using UnityEngine;
using UserInterface.Menus;

namespace UserInterface.Menus.Career
{
	/// <summary>
	/// Calls the MenuPlus constructor with null; SetFastValue is reachable only through an
	/// IFastAccess reference.
	/// </summary>
	public class TeamReportMenu : MenuPlus, IFastAccess
	{
		public MovieClip topLeftHolder;

		public MovieClip leftCenterHolder;

		public MovieClip leftBackgroundHolder;

		public MovieClip bottomRightHolder;

		public UserProfileCardSmall userProfileCard;

		/// <summary>
		/// An int constant of 10 that is substituted into each use at compile time.
		/// </summary>
		private const int MAX_STARS = 10;

		/// <summary>
		/// These child controls are readonly, so they are fixed once construction ends; pointing
		/// one at a different instance means changing the constructor.
		/// </summary>
		private readonly BackButton _btnBack;

		private readonly MenuTitle _menuTitle;

		private readonly MenuSubtitle _menuSubtitle;

		private readonly MovieClip _buttonsBackground;

		private readonly MovieClip _slantsLeftBackground;

		private readonly TeamStatButtonTab _btnLogo;

		private readonly TeamAverageStat _totalStat;

		/// <summary>
		/// Seven separate fields rather than a collection, so any code that touches every rating
		/// row has to name each one.
		/// </summary>
		private readonly TeamRatingStat _stat1;

		private readonly TeamRatingStat _stat2;

		private readonly TeamRatingStat _stat3;

		private readonly TeamRatingStat _stat4;

		private readonly TeamRatingStat _stat5;

		private readonly TeamRatingStat _stat6;

		private readonly TeamRatingStat _stat7;

		private readonly SectionHeader _battingHeader;

		private readonly SectionHeader _pitchingHeader;

		private readonly SectionHeader _fieldingHeader;

		private readonly TabButton _btnCareerTeam;

		private readonly AccessPointButton _btnAccessPoint;

		/// <summary>
		/// Unlike the controls above, stats is not readonly and may be reassigned at any time; it
		/// is null until assigned.
		/// </summary>
		private List<TeamStatInfo> stats;

		/// <summary>
		/// Static, so one map is shared by every TeamReportMenu instance.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TeamReportMenu() : base(null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetLanguage()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Show(Type previousMenu = null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ShowComplete(Type previousMenu)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Hide(Type nextMenu = null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void AddListeners()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RemoveListeners()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SetUpButtonsActions()
		{
		}

		/// <summary>
		/// obj defaults to null, so this works both as a bound button action and as a bare call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToggleAccessPoint(object obj = null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSelectionChanged(IInteractiveControl what)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowTips(object obj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ChangeCareerTeam(object obj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ConfirmCareerReset()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CancelReset()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadPreviousMenu(object param)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainMenu_TouchTap(object sender, TouchEventArgs touchEvent)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetUserProfileData(UserProfileCardData data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetAvatar(object obj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetData(List<AthleteCardBaseData> data, Club.ID clubId)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}

	/// <summary>
	/// MovieClip subtype with a single public Textfield; SetTitle takes a LocId rather than a plain
	/// string.
	/// </summary>
	public class SectionHeader : MovieClip, IFastAccess
	{
		public Textfield tf;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SectionHeader()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetTitle(LocId title)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}

	public partial class UnlockedItems : BaseSection, IFastAccess
	{
		/// <summary>
		/// Public fields, so the owning code can reach the pane and scroller directly as well as
		/// through this section's methods.
		/// </summary>
		public UnlockedItemsPane unlockedItemsPane;

		public Scroller scroller;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnlockedItems()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetItems(List<UnlockedCardData> list)
		{
		}

		/// <summary>
		/// Only the setter is overridden; reading Width still runs the BaseSection getter.
		/// </summary>
		public override float Width
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// Public and not an override, so the owner of an UnlockedItems must call AddListeners and
		/// RemoveListeners itself, and a BaseSection-typed reference does not reach them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddListeners()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveListeners()
		{
		}

		/// <summary>
		/// SyncSlider takes an optional ScrollPane and SyncPane an optional ScrollBar, each
		/// defaulting to null, so either can be called bare or with the control that triggered it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SyncSlider(ScrollPane scrollpane = null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SyncPane(ScrollBar scrollBar = null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Scroll(object obj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}

	/// <summary>
	/// ScrollPane subtype whose SetItems takes the same List&lt;UnlockedCardData&gt; parameter as
	/// UnlockedItems.SetItems; it has its own static map shared by all its instances.
	/// </summary>
	public class UnlockedItemsPane : ScrollPane, IFastAccess
	{
		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnlockedItemsPane()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetItems(List<UnlockedCardData> list)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
