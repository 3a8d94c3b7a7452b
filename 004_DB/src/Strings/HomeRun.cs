/*
 * Supplies named LocId values, one per static property. Each getter builds a new LocId from a
 * string literal that matches the property's own name and returns it. There is no shared state,
 * cache or lookup table, so the getters can be read in any order and from any caller. Every
 * getter, and the empty constructor, carries MethodImplOptions.NoInlining, so the JIT keeps each
 * one as a real call instead of folding it into the caller.
 */
using Ixtarex.Engine;
using Ixtarex.Util;

namespace Strings
{
	/// <summary>
	/// The class holds only static getters and a parameterless constructor. It is not declared
	/// static, so it can be instantiated, but an instance has no fields. C# reaches static
	/// properties only through the type name, as in HomeRun.HRTip1, never through an instance.
	/// </summary>
	public class HomeRun
	{
		/// <summary>
		/// Every property below has this shape: a get-only accessor with no backing field that
		/// calls new LocId with a literal spelled exactly like the property name. For example,
		/// reading HRTip26 yields a LocId built from the text HRTip26. The compiler does not tie
		/// the name to the literal, so renaming one leaves the other unchanged. Nothing is cached,
		/// so each read runs the constructor again. The MethodImpl attribute stops the JIT from
		/// inlining the accessor, so each read stays a call to the getter and shows up as such in
		/// stack traces and profilers.
		/// </summary>
		public static LocId HRTip26				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip26"); } }
		public static LocId HRFinalScoreTitle				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRFinalScoreTitle"); } }
		/// <summary>
		/// Keys here use a plain HR prefix, an HR_ prefix with an underscore, or other forms
		/// further down. HR_HitWall and a literal written HRHitWall would therefore be different
		/// text, and a search that ignores the underscore or the letter case can land on the wrong
		/// key.
		/// </summary>
		public static LocId HR_HitWall				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_HitWall"); } }
		/// <summary>
		/// HRTeamSelectTitle1 here and HRTeamSelectTitle2 further down are two separate properties.
		/// The class has no indexer or method that picks one by number, so a caller names the one
		/// it wants directly.
		/// </summary>
		public static LocId HRTeamSelectTitle1				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTeamSelectTitle1"); } }
		public static LocId HR_SwingsLeft				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_SwingsLeft"); } }
		/// <summary>
		/// The HRTip properties are scattered through the list out of numeric order. Checked one by
		/// one, they cover HRTip1 through HRTip31, each exactly once, with no gaps. There is no
		/// array over them, so code that wants tip n has to reference that property by name, and
		/// another tip needs another property in this same shape.
		/// </summary>
		public static LocId HRTip8				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip8"); } }
		public static LocId HRGameOverBestHitScore				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRGameOverBestHitScore"); } }
		public static LocId HRTip21				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip21"); } }
		/// <summary>
		/// Like every getter here, this one passes only the key text to LocId. No number or other
		/// argument reaches the LocId from this class.
		/// </summary>
		public static LocId HR_PlusNumber				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_PlusNumber"); } }
		/// <summary>
		/// The what's-new keys come in Title and Desc pairs for sections 1, 2 and 3, six properties
		/// in all. They are spread through the list rather than kept together.
		/// </summary>
		public static LocId HRWhatsNewSection2Desc				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRWhatsNewSection2Desc"); } }
		public static LocId HRLeftHandSelected				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRLeftHandSelected"); } }
		public static LocId HRTip5				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip5"); } }
		public static LocId HRTip18				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip18"); } }
		public static LocId HRTip31				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip31"); } }
		public static LocId HRTip6				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip6"); } }
		public static LocId HRHelpChase				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRHelpChase"); } }
		/// <summary>
		/// HomeRunTipsTitle, HomeRunTipsDesc, HomeRunBestScore and ButtonHomeRun do not start with
		/// HR or HR_, so a search of this class by the HR prefix alone misses them.
		/// </summary>
		public static LocId HomeRunTipsTitle				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HomeRunTipsTitle"); } }
		public static LocId HRMultiplier				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRMultiplier"); } }
		public static LocId HRWhatsNewSection1Title				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRWhatsNewSection1Title"); } }
		public static LocId HR_BonusTime				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_BonusTime"); } }
		public static LocId HRHelpTitle				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRHelpTitle"); } }
		public static LocId HRWhatsNewTitle				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRWhatsNewTitle"); } }
		public static LocId HRTip24				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip24"); } }
		public static LocId HRGameOverResults				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRGameOverResults"); } }
		public static LocId HRTip28				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip28"); } }
		public static LocId HRHelpTargets				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRHelpTargets"); } }
		public static LocId HRPreloadBack				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRPreloadBack"); } }
		public static LocId HRRightHandSelected				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRRightHandSelected"); } }
		/// <summary>
		/// HRGameOverWin and HRGameOverLose, like HRTakeLead and HRLoseLead, are independent keys.
		/// This class holds no game state and chooses between nothing; it only hands back whichever
		/// property is read.
		/// </summary>
		public static LocId HRGameOverWin				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRGameOverWin"); } }
		public static LocId HRGameIntroGo				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRGameIntroGo"); } }
		public static LocId HRTip25				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip25"); } }
		public static LocId HRTip23				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip23"); } }
		public static LocId HRSwings				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRSwings"); } }
		public static LocId HRWhatsNewSection2Title				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRWhatsNewSection2Title"); } }
		/// <summary>
		/// HR_HitTargetMiddle, HR_HitTargetInner and HR_HitTargetEdge are three unrelated getters
		/// as far as this class goes. Nothing here orders, ranks or groups them.
		/// </summary>
		public static LocId HR_HitTargetMiddle				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_HitTargetMiddle"); } }
		public static LocId HRWhatsNewSection1Desc				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRWhatsNewSection1Desc"); } }
		/// <summary>
		/// HR_PitchesUp and HR_PitchesLeft, like HR_SwingsUp and HR_SwingsLeft, differ only in
		/// their last word. An edit to one literal can easily be made to its neighbour by mistake.
		/// </summary>
		public static LocId HR_PitchesUp				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_PitchesUp"); } }
		public static LocId HRTip15				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip15"); } }
		public static LocId HRTakeLead				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTakeLead"); } }
		/// <summary>
		/// The literal repeats the property name letter for letter, as every getter in this class
		/// does.
		/// </summary>
		public static LocId HRAtheleteSelectTitle				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRAtheleteSelectTitle"); } }
		public static LocId HRLoseLead				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRLoseLead"); } }
		public static LocId HR_HitFoulPole				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_HitFoulPole"); } }
		public static LocId HR_HomeRunStreak				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_HomeRunStreak"); } }
		public static LocId HRGameIntroReady				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRGameIntroReady"); } }
		public static LocId HR_SuperTargetHit				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_SuperTargetHit"); } }
		public static LocId HRTip3				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip3"); } }
		public static LocId HR_TargetStreak				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_TargetStreak"); } }
		public static LocId HRTip10				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip10"); } }
		public static LocId HR_HitTargetInner				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_HitTargetInner"); } }
		public static LocId HRTip30				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip30"); } }
		public static LocId HRWhatsNewSection3Title				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRWhatsNewSection3Title"); } }
		public static LocId HomeRunBestScore				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HomeRunBestScore"); } }
		public static LocId HRTeamSelectTitle2				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTeamSelectTitle2"); } }
		public static LocId HR_PitchesLeft				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_PitchesLeft"); } }
		public static LocId HRWhatsNewSection3Desc				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRWhatsNewSection3Desc"); } }
		public static LocId HRRestartButton				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRRestartButton"); } }
		public static LocId HRTip4				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip4"); } }
		public static LocId ButtonHomeRun				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("ButtonHomeRun"); } }
		/// <summary>
		/// HRGameIntroTitle2 has a numbered sibling, HRGameIntroTitle1, near the end of the list.
		/// As with the team-select titles, the number is part of the key text, not a parameter.
		/// </summary>
		public static LocId HRGameIntroTitle2				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRGameIntroTitle2"); } }
		public static LocId HRGameOverNumHomeRuns				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRGameOverNumHomeRuns"); } }
		public static LocId HR_GameOverReplay				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_GameOverReplay"); } }
		public static LocId HRTip12				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip12"); } }
		public static LocId HRStreak				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRStreak"); } }
		public static LocId HRTip27				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip27"); } }
		public static LocId HRHelpSuperTargets				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRHelpSuperTargets"); } }
		public static LocId HRTip20				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip20"); } }
		public static LocId HomeRunTipsDesc				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HomeRunTipsDesc"); } }
		public static LocId HRGameOverStreak				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRGameOverStreak"); } }
		public static LocId HRNewHighScore				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRNewHighScore"); } }
		public static LocId HRTip13				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip13"); } }
		public static LocId HR_HitTargetEdge				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_HitTargetEdge"); } }
		public static LocId HRTip17				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip17"); } }
		public static LocId HRAppleUpgradeText				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRAppleUpgradeText"); } }
		public static LocId HRTip16				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip16"); } }
		public static LocId HRTip22				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip22"); } }
		public static LocId HRTip1				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip1"); } }
		public static LocId HR_GameOverNextChallenger				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_GameOverNextChallenger"); } }
		public static LocId HR_Rank_Title				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_Rank_Title"); } }
		public static LocId HR_SwingsUp				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_SwingsUp"); } }
		public static LocId HRTip9				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip9"); } }
		public static LocId HRTip14				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip14"); } }
		public static LocId HRTip7				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip7"); } }
		public static LocId HRSureRestart				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRSureRestart"); } }
		public static LocId HRBBRoyaleTitle				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRBBRoyaleTitle"); } }
		public static LocId HRGameOverLose				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRGameOverLose"); } }
		public static LocId HRTip29				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip29"); } }
		public static LocId HRHelpMultiplier				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRHelpMultiplier"); } }
		public static LocId HRTip19				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip19"); } }
		public static LocId HRTip2				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip2"); } }
		public static LocId HRTip11				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRTip11"); } }
		/// <summary>
		/// HRGameIntroTitle1 is built from its own literal and shares nothing with
		/// HRGameIntroTitle2 beyond the common prefix.
		/// </summary>
		public static LocId HRGameIntroTitle1				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRGameIntroTitle1"); } }
		/// <summary>
		/// HR_TimeLeftMinutes and HR_TimeLeftSeconds are two keys, not one key with a unit
		/// argument. Each getter passes the key alone, so no time value comes from this class.
		/// </summary>
		public static LocId HR_TimeLeftMinutes				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_TimeLeftMinutes"); } }
		public static LocId HR_TimeLeftSeconds				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HR_TimeLeftSeconds"); } }
		/// <summary>
		/// HRPreloadReady and HRPreloadBack are the only keys with the HRPreload prefix, and they
		/// sit far apart in the list.
		/// </summary>
		public static LocId HRPreloadReady				{ [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return new LocId("HRPreloadReady"); } }

		/// <summary>
		/// The constructor is empty. The compiler would supply an equivalent public parameterless
		/// constructor without it, but only this explicit one can carry the NoInlining attribute
		/// that matches the getters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public HomeRun()
		{
		}
	}
}
