/*
 * Declares the HUD clips for a pitcher or batter transition. These are a profile with username and
 * avatar, a stats panel with a club logo, an athlete header and three Stat rows, a list of four
 * pitch slots, and header and star-row variants. TransitionProfile and TransitionStats each keep
 * isBatter, hasBeenShown and skipNextShow flags and offer Show, Hide and GameBridge_OnStatsHidden.
 * Each has a pitcher and a batter subclass with its own stats-shown handler. The only statements
 * in the file sit in PitchList's constructor, which on AddedToStage gathers the four pitch clips
 * and hides them.
 */
namespace UserInterface.HUD.Stats
{
	using System.Collections;
	using System.Collections.Generic;
	using DB;
	using Ixtarex.Aspects;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Events;
	using Ixtarex.Engine.UI.Flash.Text;
	using Timer = Ixtarex.Engine.UI.Flash.Display.Timer;
	using UserInterface.Menus.Shared;
	using UserInterface.Menus.Shared.HUD;
	using UserInterface.Menus.Shared.Rooms;
	using UserInterface.Menus.Shared.Interactive;
	using GoTo = global::Ixtarex.Aspects.GoToAttribute;
	using MiniJSON;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Base profile clip; isBatter is protected, so the pitcher and batter subclasses can read and
	/// set it directly.
	/// </summary>
	public class TransitionProfile : MovieClip, IFastAccess 
	{
		public MovieClip username;

		public MovieClip avatar;

		protected bool isBatter;

		bool hasBeenShown;

		bool skipNextShow;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TransitionProfile()
		{
		}

		/// <summary>
		/// The parameter isBatter shadows the protected field of the same name, so inside this
		/// method the bare name is the argument and the field needs this.isBatter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GameBridge_OnStatsHidden(bool isBatter)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetUp(DB.Club.ID icon, string user)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAvatar(string path)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Show()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Hide()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StopPlay(MovieClip movie)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StopAndDisable(MovieClip movie)
		{
		}
	} 
	
	public partial class PitcherTransitionProfile : TransitionProfile, IFastAccess 
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PitcherTransitionProfile() : base()
		{
		}

		/// <summary>
		/// Unlike PitcherTransitionStats' handler, which receives two objects and a GameMode, this
		/// handler takes no arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GameBridge_OnPitcherStatsShown()
		{
		}
	} 
	
	public partial class BatterTransitionProfile : TransitionProfile, IFastAccess 
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BatterTransitionProfile() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GameBridge_OnBatterStatsShown()
		{
		}
	} 
	
	/// <summary>
	/// Base stats panel; its fields are typed as the base header and Stat, so subclasses can plug
	/// in pitcher or batter variants.
	/// </summary>
	public class TransitionStats : MovieClip, IFastAccess 
	{
		public const int BatterStatA = 0;

		public const int BatterStatB = 1;

		public const int BatterStatC = 2;

		/// <summary>
		/// Batter indices run 0 to 2 and pitcher indices 1 to 3, so the two sides share 1 and 2,
		/// only batters use 0 and only pitchers use 3.
		/// </summary>
		public const int PitcherStatA = 1;

		public const int PitcherStatB = 2;

		public const int PitcherStatC = 3;

		public MovieClip logo;

		/// <summary>
		/// Typed as StatsHeader, so it can hold a PitcherStatsHeader or BatterStatsHeader, and
		/// because SetUp is virtual a call through this field runs the subclass override.
		/// </summary>
		public StatsHeader athleteInfo;

		/// <summary>
		/// stat_0 to stat_2 are typed as the base Stat, so a SetStars call through them runs the
		/// PitcherStat, BatterStat or SubsStat override of the object actually assigned.
		/// </summary>
		public Stat stat_0;

		public Stat stat_1;

		public Stat stat_2;

		protected bool isBatter;

		bool hasBeenShown;

		bool skipNextShow;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TransitionStats() : base()
		{
		}

		/// <summary>
		/// As in TransitionProfile, the parameter hides the protected isBatter field inside this
		/// method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GameBridge_OnStatsHidden(bool isBatter)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLogo(DB.Club.ID icon)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Show()
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Hide()
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StopPlay(MovieClip movie)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StopAndDisable(MovieClip movie)
		{ }
	} 
	
	/// <summary>
	/// Header with a name clip, archetype text, a star row and a tier background.
	/// </summary>
	public class StatsHeader : MovieClip, IFastAccess 
	{

		public MovieClip fullName;

		public Textfield archetype;

		public StatsStarsIntroRight stars;

		public MovieClip tierBackground;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetUp(AthleteCardDetailsData details, GameMode gameMode, DB.Database database)
		{
		} 

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatsHeader() : base()
		{
		}
	} 
	
	/// <summary>
	/// Holds four PitchTypeStat slots and, once on stage, a list of them.
	/// </summary>
	public class PitchList : MovieClip, IFastAccess 
	{
		public PitchTypeStat pitch1;

		public PitchTypeStat pitch2;

		public PitchTypeStat pitch3;

		public PitchTypeStat pitch4;

		List<PitchTypeStat> pitchTypes;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PitchList() : base()
		{
			// The list is built in the AddedToStage handler, not in the constructor body, so
			// pitchTypes stays null until the clip is first added to the stage; each later raise
			// of the event builds a fresh list.
			AddedToStage += (sender, e) =>
			{
				this.pitchTypes = new List<PitchTypeStat>();
				this.pitchTypes.Add(this.pitch1);
				this.pitchTypes.Add(this.pitch2);
				this.pitchTypes.Add(this.pitch3);
				this.pitchTypes.Add(this.pitch4);
				// With the four adds above, Count is 4, so the loop visits indices 0 to 3, which
				// are pitch1 to pitch4 in order.
				IList<PitchTypeStat> pitchTypeList = this.pitchTypes;
				for (int i = 0; i < pitchTypeList.Count; i++)
				{
					// All four slots are set invisible every time the handler runs.
					pitchTypeList[i].SetVisible(false);
				}
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetData(PitchControlsData details)
		{
		}
	} 
	
	public partial class PitcherTransitionStats : TransitionStats, IFastAccess 
	{
		/// <summary>
		/// Only the pitcher panel declares a PitchList; BatterTransitionStats has none.
		/// </summary>
		public PitchList pitches;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PitcherTransitionStats() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GameBridge_OnPitcherStatsShown(object obj1, object obj2, GameMode gameMode)
		{
		}

		/// <summary>
		/// Takes pitch control data on top of the details and mode that BatterTransitionStats.SetUp
		/// takes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetUp(AthleteCardDetailsData details, PitchControlsData pitchControls, GameMode gameMode)
		{
		}
	} 
	
	public partial class BatterTransitionStats : TransitionStats, IFastAccess 
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BatterTransitionStats() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GameBridge_OnBatterStatsShown(object obj, GameMode gameMode)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetUp(AthleteCardDetailsData details, GameMode gameMode)
		{
		}
	} 
	
	public class PitcherStatsHeader : StatsHeader, IFastAccess 
	{
		/// <summary>
		/// An extra text field that only the pitcher header declares.
		/// </summary>
		public Textfield pitchStyle;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetUp(AthleteCardDetailsData details, GameMode gameMode, DB.Database database)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PitcherStatsHeader() : base()
		{
		}
	} 
	
	public class BatterStatsHeader : StatsHeader, IFastAccess 
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetUp(AthleteCardDetailsData details, GameMode gameMode, DB.Database database)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BatterStatsHeader() : base()
		{
		}
	} 
	
	/// <summary>
	/// Base stat row with a name field; SetStars is virtual, and each subclass declares its own
	/// stars field with a different star type.
	/// </summary>
	public class Stat : MovieClip, IFastAccess 
	{
		public Textfield statName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetName(string value)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetStars(int current, int max)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Stat() : base()
		{ }
	} 
	
	public class PitcherStat : Stat, IFastAccess 
	{
		/// <summary>
		/// This field hides nothing in Stat; the left-intro star type here contrasts with
		/// BatterStat's right-intro and SubsStat's small right stars.
		/// </summary>
		public StatsStarsIntroLeft stars;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetStars(int current, int max)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PitcherStat() : base()
		{ }
	} 
	
	public class BatterStat : Stat, IFastAccess 
	{
		public StatsStarsIntroRight stars;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetStars(int current, int max)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BatterStat() : base()
		{ }
	} 
	
	public class SubsStat : Stat, IFastAccess 
	{
		public StatsStarsSmallRight stars;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetStars(int current, int max)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SubsStat() : base()
		{ }
	}      
}
