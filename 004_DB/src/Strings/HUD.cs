/*
 * Exposes HUD text entries as static properties. Each getter builds a new LocId on every read from
 * the table name "HUD" and one entry key, so callers name a display string through a member rather
 * than through two loose literals. The class has no fields or shared state, and no property
 * depends on another, so they can be read in any order from anywhere. Renaming a property changes
 * only its call sites. Editing either string changes the identifier that callers receive, even
 * though the member name stays the same.
 */
using Ixtarex.Engine;

namespace Strings
{
/// <summary>
/// Members follow no order, so a new entry can go anywhere. Search for an existing key first,
/// because nothing here stops two properties from carrying the same key.
/// </summary>
public class HUD
{
	/// <summary>
	/// A key can't be derived from its property name. EmoteBatting4 maps to "Emote_batting_4", with
	/// underscores and a lowercase word. BuntGreat maps to "BuntGreat" unchanged. ScoreboardEnd7th
	/// maps to "Scoreboard_End_7th", with each word capitalised. Copy the key exactly when adding
	/// or renaming. The batting emote keys run from 1 to 8 with none missing, but they are
	/// scattered through the class.
	/// </summary>
	public static LocId EmoteBatting4 { get { return new LocId("HUD","Emote_batting_4"); } }
	public static LocId Fatigue { get { return new LocId("HUD","Fatigue"); } }
	/// <summary>
	/// Base_1_short, Base_2_short and Base_3_short form the short base set. Home has its own key,
	/// "Home_base", and no short form here.
	/// </summary>
	public static LocId Base2Short { get { return new LocId("HUD","Base_2_short"); } }
	/// <summary>
	/// Scoreboard_End keys exist for 1st through 8th only, while the Scoreboard_Middle set runs 1st
	/// through 9th. A caller that picks an End key by number must stay within 1 to 8, since this
	/// class has no End property for a 9th.
	/// </summary>
	public static LocId ScoreboardEnd7th { get { return new LocId("HUD","Scoreboard_End_7th"); } }
	/// <summary>
	/// Hit_Distance_Value and Hit_Distance_Label are distinct keys, as are Pitch_Speed and
	/// Pitch_Speed_Range. Editing the text of one of them leaves its partner unchanged.
	/// </summary>
	public static LocId HitDistanceValue { get { return new LocId("HUD","Hit_Distance_Value"); } }
	public static LocId RunScored { get { return new LocId("HUD","Run_Scored"); } }
	public static LocId Poor { get { return new LocId("HUD","Poor"); } }
	public static LocId ScoreboardEnd2nd { get { return new LocId("HUD","Scoreboard_End_2nd"); } }
	/// <summary>
	/// Bunt results have three grades, BuntBad, BuntGood and BuntGreat, and their keys match the
	/// property names exactly.
	/// </summary>
	public static LocId BuntGreat { get { return new LocId("HUD","BuntGreat"); } }
	public static LocId EmoteBatting5 { get { return new LocId("HUD","Emote_batting_5"); } }
	public static LocId HitByPitch { get { return new LocId("HUD","HitByPitch"); } }
	public static LocId TimesUp { get { return new LocId("HUD","TimesUp"); } }
	public static LocId GrandSlam { get { return new LocId("HUD","GrandSlam"); } }
	/// <summary>
	/// The On and Off states of suggested pitches use two separate keys, "Suggested_Pitches_On" and
	/// "Suggested_Pitches_Off".
	/// </summary>
	public static LocId SuggestedPitchesOn { get { return new LocId("HUD","Suggested_Pitches_On"); } }
	public static LocId PerfectPitch { get { return new LocId("HUD","PerfectPitch"); } }
	/// <summary>
	/// The pitching emote series, like the batting one, is numbered 1 to 8 with each number present
	/// once. For example, EmotePitching8 reads "Emote_pitching_8".
	/// </summary>
	public static LocId EmotePitching8 { get { return new LocId("HUD","Emote_pitching_8"); } }
	/// <summary>
	/// The middle-of-inning keys cover 1st through 9th with all nine present.
	/// </summary>
	public static LocId ScoreboardMiddle2nd { get { return new LocId("HUD","Scoreboard_Middle_2nd"); } }
	public static LocId Great { get { return new LocId("HUD","Great"); } }
	/// <summary>
	/// There are five fielding strategy keys, Normal, Left, Right, Shallow and Deep, each prefixed
	/// "Fielding_Strategy_".
	/// </summary>
	public static LocId FieldingStrategyNormal { get { return new LocId("HUD","Fielding_Strategy_Normal"); } }
	public static LocId BatHitSectionTip { get { return new LocId("HUD","BatHitSectionTip"); } }
	public static LocId StartPitchLabel { get { return new LocId("HUD","Start_Pitch_Label"); } }
	public static LocId EmotePitching6 { get { return new LocId("HUD","Emote_pitching_6"); } }
	public static LocId ScoreboardEnd1st { get { return new LocId("HUD","Scoreboard_End_1st"); } }
	public static LocId PitchLabel { get { return new LocId("HUD","Pitch_Label"); } }
	/// <summary>
	/// RightHanded and LeftHanded use keys with a lowercase second word: "Right_handed" and
	/// "Left_handed".
	/// </summary>
	public static LocId RightHanded { get { return new LocId("HUD","Right_handed"); } }
	public static LocId EmotePitching1 { get { return new LocId("HUD","Emote_pitching_1"); } }
	/// <summary>
	/// There are five bat hit section keys, Tip, Handle, SweetSpot, Inside and Outside. All use the
	/// "BatHitSection" prefix with no underscores.
	/// </summary>
	public static LocId BatHitSectionHandle { get { return new LocId("HUD","BatHitSectionHandle"); } }
	public static LocId SuggestedPitchesOff { get { return new LocId("HUD","Suggested_Pitches_Off"); } }
	/// <summary>
	/// Safe and Out are generic results. The per-base variants, SafeAtFirst to SafeAtHome and
	/// OutAtFirst to OutAtHome, are separate keys, four of each.
	/// </summary>
	public static LocId Safe { get { return new LocId("HUD","Safe"); } }
	public static LocId EmotePitching5 { get { return new LocId("HUD","Emote_pitching_5"); } }
	public static LocId BatHitSectionSweetSpot { get { return new LocId("HUD","BatHitSectionSweetSpot"); } }
	public static LocId ScoreboardMiddle1st { get { return new LocId("HUD","Scoreboard_Middle_1st"); } }
	/// <summary>
	/// Strike, Ball and Out are distinct from ScoreboardStrike, ScoreboardBall and ScoreboardOut,
	/// which use their own "Scoreboard_" keys. Changing one text leaves the other untouched.
	/// </summary>
	public static LocId Strike { get { return new LocId("HUD","Strike"); } }
	public static LocId EmotePitching2 { get { return new LocId("HUD","Emote_pitching_2"); } }
	/// <summary>
	/// QTE results have three grades, Bad, Good and Perfect, which share the "QteResult" prefix and
	/// have no underscores.
	/// </summary>
	public static LocId QteResultGood { get { return new LocId("HUD","QteResultGood"); } }
	public static LocId ScoreboardMiddle6th { get { return new LocId("HUD","Scoreboard_Middle_6th"); } }
	public static LocId BattingOrderPosition { get { return new LocId("HUD","BattingOrderPosition"); } }
	public static LocId HitDistanceLabel { get { return new LocId("HUD","Hit_Distance_Label"); } }
	public static LocId ScoreboardMiddle7th { get { return new LocId("HUD","Scoreboard_Middle_7th"); } }
	public static LocId Ball { get { return new LocId("HUD","Ball"); } }
	public static LocId ScoreboardMiddle8th { get { return new LocId("HUD","Scoreboard_Middle_8th"); } }
	public static LocId ToStartPitchLabel { get { return new LocId("HUD","To_Start_Pitch_Label"); } }
	public static LocId OutAtSecond { get { return new LocId("HUD","OutAtSecond"); } }
	public static LocId ButtonSubstitute { get { return new LocId("HUD","Button_Substitute"); } }
	public static LocId ScoreboardMiddle5th { get { return new LocId("HUD","Scoreboard_Middle_5th"); } }
	public static LocId BuntBad { get { return new LocId("HUD","BuntBad"); } }
	public static LocId Walk { get { return new LocId("HUD","Walk"); } }
	public static LocId BatHitSectionInside { get { return new LocId("HUD","BatHitSectionInside"); } }
	public static LocId TapLabel { get { return new LocId("HUD","Tap_Label"); } }
	public static LocId EmoteBatting6 { get { return new LocId("HUD","Emote_batting_6"); } }
	public static LocId ScoreboardStrike { get { return new LocId("HUD","Scoreboard_Strike"); } }
	public static LocId FieldingStrategyRight { get { return new LocId("HUD","Fielding_Strategy_Right"); } }
	public static LocId SwingLabel { get { return new LocId("HUD","Swing_Label"); } }
	public static LocId SafeAtHome { get { return new LocId("HUD","SafeAtHome"); } }
	public static LocId EmoteBatting8 { get { return new LocId("HUD","Emote_batting_8"); } }
	public static LocId EmotePitching3 { get { return new LocId("HUD","Emote_pitching_3"); } }
	public static LocId ChangeSides { get { return new LocId("HUD","Change_Sides"); } }
	public static LocId OutAtFirst { get { return new LocId("HUD","OutAtFirst"); } }
	public static LocId SafeAtSecond { get { return new LocId("HUD","SafeAtSecond"); } }
	public static LocId OutAtHome { get { return new LocId("HUD","OutAtHome"); } }
	public static LocId ScoreboardEnd8th { get { return new LocId("HUD","Scoreboard_End_8th"); } }
	public static LocId FieldingStrategyShallow { get { return new LocId("HUD","Fielding_Strategy_Shallow"); } }
	public static LocId AIOpponentName { get { return new LocId("HUD","AI_Opponent_Name"); } }
	public static LocId EmotePitching7 { get { return new LocId("HUD","Emote_pitching_7"); } }
	/// <summary>
	/// Wild and WildPitch are separate entries, with keys "Wild" and "Wild_Pitch".
	/// </summary>
	public static LocId Wild { get { return new LocId("HUD","Wild"); } }
	public static LocId ScoreboardEnd4th { get { return new LocId("HUD","Scoreboard_End_4th"); } }
	public static LocId ScoreboardMiddle4th { get { return new LocId("HUD","Scoreboard_Middle_4th"); } }
	public static LocId MoveLeftLabel { get { return new LocId("HUD","Move_Left_Label"); } }
	public static LocId EmoteBatting3 { get { return new LocId("HUD","Emote_batting_3"); } }
	public static LocId ScoreboardEnd3rd { get { return new LocId("HUD","Scoreboard_End_3rd"); } }
	public static LocId OutAtThird { get { return new LocId("HUD","OutAtThird"); } }
	public static LocId HitLabel { get { return new LocId("HUD","Hit_Label"); } }
	public static LocId TriplePlay { get { return new LocId("HUD","Triple_play"); } }
	public static LocId EmotePitching4 { get { return new LocId("HUD","Emote_pitching_4"); } }
	public static LocId TooLate { get { return new LocId("HUD","TooLate"); } }
	public static LocId ToPitchLabel { get { return new LocId("HUD","To_Pitch_Label"); } }
	public static LocId ScoreboardMiddle9th { get { return new LocId("HUD","Scoreboard_Middle_9th"); } }
	public static LocId Out { get { return new LocId("HUD","Out"); } }
	public static LocId EmoteBatting7 { get { return new LocId("HUD","Emote_batting_7"); } }
	public static LocId HomeBase { get { return new LocId("HUD","Home_base"); } }
	public static LocId ScoreboardMiddle3rd { get { return new LocId("HUD","Scoreboard_Middle_3rd"); } }
	public static LocId Slow { get { return new LocId("HUD","Slow"); } }
	public static LocId FieldingStrategyLeft { get { return new LocId("HUD","Fielding_Strategy_Left"); } }
	public static LocId GroundRuleDouble { get { return new LocId("HUD","Ground_Rule_Double"); } }
	public static LocId HomeRun { get { return new LocId("HUD","Home_run"); } }
	public static LocId MoveRightLabel { get { return new LocId("HUD","Move_Right_Label"); } }
	public static LocId Steal { get { return new LocId("HUD","Steal"); } }
	public static LocId QteResultPerfect { get { return new LocId("HUD","QteResultPerfect"); } }
	public static LocId SafeAtThird { get { return new LocId("HUD","SafeAtThird"); } }
	public static LocId ScoreboardEnd6th { get { return new LocId("HUD","Scoreboard_End_6th"); } }
	public static LocId Base1Short { get { return new LocId("HUD","Base_1_short"); } }
	public static LocId EmoteBatting2 { get { return new LocId("HUD","Emote_batting_2"); } }
	public static LocId DoublePlay { get { return new LocId("HUD","Double_play"); } }
	public static LocId StrikeOut { get { return new LocId("HUD","Strike_out"); } }
	public static LocId EmoteBatting1 { get { return new LocId("HUD","Emote_batting_1"); } }
	public static LocId BuntLabel { get { return new LocId("HUD","Bunt_Label"); } }
	public static LocId BuntGood { get { return new LocId("HUD","BuntGood"); } }
	public static LocId ScoreboardEnd5th { get { return new LocId("HUD","Scoreboard_End_5th"); } }
	public static LocId LeftHanded { get { return new LocId("HUD","Left_handed"); } }
	public static LocId Foul { get { return new LocId("HUD","Foul"); } }
	public static LocId ScoreboardBall { get { return new LocId("HUD","Scoreboard_Ball"); } }
	public static LocId BatHitSectionOutside { get { return new LocId("HUD","BatHitSectionOutside"); } }
	public static LocId QteResultBad { get { return new LocId("HUD","QteResultBad"); } }
	public static LocId PitchSpeed { get { return new LocId("HUD","Pitch_Speed"); } }
	public static LocId FieldingStrategyDeep { get { return new LocId("HUD","Fielding_Strategy_Deep"); } }
	public static LocId SafeAtFirst { get { return new LocId("HUD","SafeAtFirst"); } }
	public static LocId WildPitch { get { return new LocId("HUD","Wild_Pitch"); } }
	public static LocId PitchSpeedRange { get { return new LocId("HUD","Pitch_Speed_Range"); } }
	public static LocId TooEarly { get { return new LocId("HUD","TooEarly"); } }
	public static LocId ScoreboardOut { get { return new LocId("HUD","Scoreboard_Out"); } }
	public static LocId Base3Short { get { return new LocId("HUD","Base_3_short"); } }
}
}
