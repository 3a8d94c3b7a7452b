/*
 * Shows one athlete as a MovieClip list cell, taking data through two SetData overloads, one typed
 * as AthleteCardBaseData and one taking an object. Its child clips and text fields are public
 * fields that callers and subclasses reach directly. Evolve-arrow, star, swap and reserve state
 * each have their own setters, and the menu-level flags sit in public booleans. AthleteCardBig and
 * AthleteCardSmall each list IFastAccess again with their own private static map, so SetFastValue
 * called through the interface runs the most derived class's version.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Controls.List;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents;
using UserInterface.Menus.Shared.Rooms;
using Jeeves.ClientLib;

namespace UserInterface.Menus.Shared.Cards
{
	public class AthleteCardBase : MovieClip, IListDataHandler, IFastAccess
	{
		/// <summary>
		/// As written, the getter returns null for every instance.
		/// </summary>
		public PerkIcon perkIcon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Reads the private evolvedTier field, which is 0 on a new card; the setter is private, so
		/// outside code can only read the tier.
		/// </summary>
		public int EvolvedTier
		{
			get
			{
				return evolvedTier;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AthleteCardBase()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetData(AthleteCardBaseData data)
		{
		}

		public bool IsPlayerInReserve
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateEvolveArrow(AthleteCardBaseData data, bool eventOngoing)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowStars(bool active)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowSwapDesc(bool show)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CanShowEvolveArrow(bool active)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowEvolveArrow(bool canShowArrowOnCard, bool evolve)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAverageStats(float averageStars, int maxStars)
		{
		}

		/// <summary>
		/// Overload resolution picks this only when the argument's static type is not
		/// AthleteCardBaseData, so a value typed as object comes here even if it holds card data at
		/// run time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetData(object data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setEvolve(bool isEvolve)
		{
		}

		/// <summary>
		/// A declared static constructor runs once per type, before the first instance is built or
		/// a static member such as cardIconFrames is first accessed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static AthleteCardBase()
		{
		}

		/// <summary>
		/// Explicit implementation, so it can be called only through an IFastAccess reference and
		/// is not a public method on the card.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		public bool isActive;

		public bool canShowEvolveArrowInCurrentMenu;

		public bool athleteCanBeEvolved;

		public MovieClip newItem;

		public Textfield position;

		public Textfield hand;

		public Textfield athleteName;

		public Textfield nickname;

		public StatsStarsBase averageStars;

		public AthleteCardIconBase cardIcon;

		public MovieClip selected;

		public MovieClip focused;

		public MovieClip frame;

		public MovieClip hover;

		public MovieClip stripes;

		public MovieClip teamNameLogo;

		public CardAssetResizableLoader loader;

		public MovieClip background;

		public MovieClip animatedBG;

		public MovieClip evolveUp;

		public MovieClip swapIcon;

		public MovieClip swapBg;

		public Textfield swapDescription;

		public PerkIconButton perkButton;

		private bool _isPlayerInReserve;

		private int evolvedTier;

		/// <summary>
		/// Internal and static, so one map from icon type to string is shared by every card in the
		/// assembly instead of being held per instance.
		/// </summary>
		internal static Dictionary<AthleteCardIconType, string> cardIconFrames;

		/// <summary>
		/// Private static, so each class in this hierarchy declares its own map and a derived class
		/// never sees this one.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
