/*
 * Maps each audio cue to a fixed integer ID: play and stop cues for menu and match music, UI sound
 * effects, pitcher countdowns, team-intro commentary, batting, emotes, crowd and home-run-derby
 * sounds. Every value is set explicitly, so the numbers stay the same however the members are
 * ordered in the source. Most run upward one by one from 0.
 */
namespace DB
{
  public enum AudioID
  {
    Play_Music_MenuMusic_MainMenu = 0,
    Stop_Music_MenuMusic_MainMenu = 1,
    Play_Music_MatchMusic_Intro = 2,
    Play_Music_MatchMusic_Intro_Alternate = 3,
    /// <summary>
    /// No member has the value 4, so an AudioID cast from 4 has no name; the numbering resumes at 5
    /// here.
    /// </summary>
    Play_Music_MenuMusic_ResultsScreen = 5,
    Stop_Music_MenuMusic_ResultsScreen = 6,
    Play_SFX_UI_Confirm = 7,
    Play_SFX_UI_Back = 8,
    Play_SFX_UI_Tab = 9,
    Play_SFX_UI_Cancel = 10, // WARNING: This will always play with a dry '2d' spatial settings. 
    Play_SFX_UI_Pitch = 11,
    Play_SFX_UI_ScrollingPitchTypes = 12,
    Play_SFX_UI_ChangePitchAim = 13,
    Play_SFX_UI_PitchingMistake = 14,
    Play_SFX_UI_PitchingGood = 15,
    Play_SFX_UI_PitchingPerfect = 16,
    Play_SFX_UI_PitchingBar = 17,
    Play_SFX_UI_EquipPants = 18,
    Play_SFX_UI_EquipShoes = 19,
    Play_SFX_UI_EquipMitts = 20,
    Play_SFX_UI_EquipEyeblack = 21,
    Play_SFX_UI_EquipBat = 22,
    Play_SFX_UI_EquipHelmet = 23,
    Play_SFX_UI_EquipGloves = 24,
    Play_SFX_UI_EquipSleeves = 25,
    Play_SFX_UI_EquipUniform = 26,
    Play_SFX_UI_ButtonAttention = 27,
    Play_SFX_UI_SwapMenuCategories = 28,
    Play_SFX_UI_CustomiseAthlete = 29,
    Play_SFX_UI_PauseGame = 30,
    Play_SFX_UI_InactiveButton = 31,
    Play_SFX_UI_ToggleButton = 32,
    Play_SFX_UI_OptionSlider = 33,
    Play_SFX_Pitcher_CountdownUrgent = 34,
    Play_SFX_Pitcher_Countdown = 35,
    Play_Commentary_TeamIntroPt2_Revos = 36,
    Play_Commentary_TeamIntroPt2_CutThroats = 37,
    Play_Commentary_TeamIntroPt2_Riptide = 38,
    Play_Commentary_TeamIntroPt2_Storm = 39,
    Play_Commentary_TeamIntroPt2_DirtDevils = 40,
    Play_Commentary_TeamIntroPt2_Liberties = 41,
    Play_SFX_Batter_PowerHit = 42,
    Play_SFX_UI_TrainingAddPoints = 43,
    Play_SFX_UI_TrainingRemovePoints = 44,
    Play_SFX_UI_TrainingConfirmPoints = 45,
    Play_SFX_UI_TeamRankUp = 46,
    Play_SFX_UI_Emotes_Predictable = 47,
    Play_SFX_UI_Emotes_SlowBall = 48,
    Play_SFX_UI_Emotes_Boom = 49,
    Play_SFX_UI_Emotes_FastBall = 50,
    Play_SFX_UI_Emotes_Crying = 51,
    Play_SFX_UI_Emotes_Wink = 52,
    Play_SFX_UI_Emotes_Gotcha = 53,
    Play_SFX_UI_Emotes_Laughing = 54,
    Play_SFX_UI_Emotes_ThumbsUp = 55,
    Play_SFX_UI_Emotes_MenuPopOut = 56,
    Play_SFX_UI_Emotes_MenuPopClose = 57,
    Play_SFX_UI_EarnXP = 58,
    Play_SFX_UI_PlayerSelect = 59,
    Play_SFX_UI_PlayerDeSelect = 60,
    Play_SFX_UI_SwapGeneric = 61,
    Play_Crowd_General_HomeHomerun = 62,
    Play_SFX_HRDerby_YellowCircle = 63,
    Play_SFX_HRDerby_FoulPole = 64,
    // The customization menus' cues; None is a button that plays no cue.
    None = -1,
    /// <summary>
    /// Continues the numbering from 64, the last home-run-derby cue, so no two members share a
    /// value.
    /// </summary>
    CustomizationBuzzerSelect = 65,
    Generic_Home_Back_v2 = 66,
  }
}
