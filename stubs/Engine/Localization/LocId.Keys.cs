// Stand-in: the engine's generated LocId constants that the code names (LocId.NAME); each is the id of
// the key NAME, which is what it gives back while no text source has a text for it.
namespace Ixtarex.Engine
{
    public sealed partial class LocId
    {
        public static readonly LocId BATTING = new LocId("BATTING");
        public static readonly LocId BBS_REDIRECT_SCREEN_INTRO_LABEL_ROOKIE = new LocId("BBS_REDIRECT_SCREEN_INTRO_LABEL_ROOKIE");
        public static readonly LocId BATTING_PAGE_NUM = new LocId("BATTING_PAGE_NUM");
        public static readonly LocId CAREER_RESET_DESC = new LocId("CAREER_RESET_DESC");
        public static readonly LocId CAREER_RESET_TITLE = new LocId("CAREER_RESET_TITLE");
        public static readonly LocId CAREER_TUTORIAL_PAGE_NUM = new LocId("CAREER_TUTORIAL_PAGE_NUM");
        public static readonly LocId GOALS_POINTS = new LocId("GOALS_POINTS");
        public static readonly LocId GOALS_PROMO_SELECT = new LocId("GOALS_PROMO_SELECT");
        public static readonly LocId IDS_CAREER_LEAGUEUNLOCKED_AVAILABLETITLE = new LocId("IDS_CAREER_LEAGUEUNLOCKED_AVAILABLETITLE");
        public static readonly LocId IDS_CAREER_LEAGUEUNLOCKED_FIRST_AVAILABLETITLE = new LocId("IDS_CAREER_LEAGUEUNLOCKED_FIRST_AVAILABLETITLE");
        public static readonly LocId IDS_CAREER_LEAGUEUNLOCKED_INFO = new LocId("IDS_CAREER_LEAGUEUNLOCKED_INFO");
        public static readonly LocId IDS_CAREER_LEAGUEUNLOCKED_INFO_CONTD = new LocId("IDS_CAREER_LEAGUEUNLOCKED_INFO_CONTD");
        public static readonly LocId IDS_CAREER_LEAGUEUNLOCKED_NEWCAREER_INFO = new LocId("IDS_CAREER_LEAGUEUNLOCKED_NEWCAREER_INFO");
        public static readonly LocId IDS_CAREER_LEAGUEUNLOCKED_NEWCAREER_WELCOME = new LocId("IDS_CAREER_LEAGUEUNLOCKED_NEWCAREER_WELCOME");
        public static readonly LocId IDS_CAREER_LEAGUEUNLOCKED_WELCOME = new LocId("IDS_CAREER_LEAGUEUNLOCKED_WELCOME");
        public static readonly LocId IDS_EMPTY = new LocId("IDS_EMPTY");
        public static readonly LocId IGAMENAME_TARGET_COMBO_STAR_DESC_1 = new LocId("IGAMENAME_TARGET_COMBO_STAR_DESC_1");
        public static readonly LocId IGAMENAME_TARGET_COMBO_STAR_DESC_2 = new LocId("IGAMENAME_TARGET_COMBO_STAR_DESC_2");
        public static readonly LocId IGAMENAME_TARGET_COMBO_STAR_DESC_3 = new LocId("IGAMENAME_TARGET_COMBO_STAR_DESC_3");
        public static readonly LocId IGAMENAME_TARGET_COMBO_STAR_DESC_4 = new LocId("IGAMENAME_TARGET_COMBO_STAR_DESC_4");
        public static readonly LocId IGAMENAME_TARGET_COMBO_STAR_DESC_5 = new LocId("IGAMENAME_TARGET_COMBO_STAR_DESC_5");
        public static readonly LocId IGAMENAME_TARGET_COMBO_STAR_DESC_6 = new LocId("IGAMENAME_TARGET_COMBO_STAR_DESC_6");
        public static readonly LocId IGAMENAME_TARGET_LOW_SHOT = new LocId("IGAMENAME_TARGET_LOW_SHOT");
        public static readonly LocId IGAMENAME_TARGET_ON_CORNER = new LocId("IGAMENAME_TARGET_ON_CORNER");
        public static readonly LocId IGAMENAME_TARGET_ON_MATCH = new LocId("IGAMENAME_TARGET_ON_MATCH");
        public static readonly LocId IGAMENAME_TARGET_ON_MATCH_WIN = new LocId("IGAMENAME_TARGET_ON_MATCH_WIN");
        public static readonly LocId IGAMENAME_TARGET_ON_OPEN_GOAL_1 = new LocId("IGAMENAME_TARGET_ON_OPEN_GOAL_1");
        public static readonly LocId IGAMENAME_TARGET_ON_OPEN_GOAL_2 = new LocId("IGAMENAME_TARGET_ON_OPEN_GOAL_2");
        public static readonly LocId IGAMENAME_TARGET_ON_OPEN_GOAL_3 = new LocId("IGAMENAME_TARGET_ON_OPEN_GOAL_3");
        public static readonly LocId IGAMENAME_TARGET_ON_OPEN_GOAL_4 = new LocId("IGAMENAME_TARGET_ON_OPEN_GOAL_4");
        public static readonly LocId IGAMENAME_TARGET_ON_PENALTY = new LocId("IGAMENAME_TARGET_ON_PENALTY");
        public static readonly LocId IGAMENAME_TARGET_ON_PENALTY_WIN = new LocId("IGAMENAME_TARGET_ON_PENALTY_WIN");
        public static readonly LocId IGAMENAME_TARGET_ON_SHOOT_WITH_MIGNOLET = new LocId("IGAMENAME_TARGET_ON_SHOOT_WITH_MIGNOLET");
        public static readonly LocId IGAMENAME_TARGET_ON_SHOOT_WITH_ROSALIA = new LocId("IGAMENAME_TARGET_ON_SHOOT_WITH_ROSALIA");
        public static readonly LocId IGAMENAME_TARGET_ON_TRIPLE = new LocId("IGAMENAME_TARGET_ON_TRIPLE");
        public static readonly LocId IGAMENAME_TARGET_SCORE_DESC_1 = new LocId("IGAMENAME_TARGET_SCORE_DESC_1");
        public static readonly LocId IGAMENAME_TARGET_SCORE_DESC_2 = new LocId("IGAMENAME_TARGET_SCORE_DESC_2");
        public static readonly LocId IGAMENAME_TARGET_SCORE_DESC_3 = new LocId("IGAMENAME_TARGET_SCORE_DESC_3");
        public static readonly LocId IGAMENAME_TARGET_SCORE_DESC_4 = new LocId("IGAMENAME_TARGET_SCORE_DESC_4");
        public static readonly LocId IGAMENAME_TARGET_SCORE_DESC_5 = new LocId("IGAMENAME_TARGET_SCORE_DESC_5");
        public static readonly LocId IGAMENAME_TARGET_SCORE_DESC_6 = new LocId("IGAMENAME_TARGET_SCORE_DESC_6");
        public static readonly LocId ITEM_PAUSE_KB = new LocId("ITEM_PAUSE_KB");
        public static readonly LocId OPTIONS_ICLOUD = new LocId("OPTIONS_ICLOUD");
        public static readonly LocId PITCHING = new LocId("PITCHING");
        public static readonly LocId POPUP_OVERWRITE = new LocId("POPUP_OVERWRITE");
        public static readonly LocId POPUP_OVERWRITE_TITLE = new LocId("POPUP_OVERWRITE_TITLE");
        public static readonly LocId SETTINGS_DELETE_CONFIRM = new LocId("SETTINGS_DELETE_CONFIRM");
        public static readonly LocId SETTINGS_DELETE_SLOT = new LocId("SETTINGS_DELETE_SLOT");
        public static readonly LocId SETTINGS_NOT_AVAILABLE = new LocId("SETTINGS_NOT_AVAILABLE");
        public static readonly LocId SETTINGS_START_GAME = new LocId("SETTINGS_START_GAME");
        public static readonly LocId SETTINGS_START_GAME_CONFIRM = new LocId("SETTINGS_START_GAME_CONFIRM");
        public static readonly LocId UI_CUSTOM_BAT = new LocId("UI_CUSTOM_BAT");
        public static readonly LocId UI_CUSTOM_CUSTOM = new LocId("UI_CUSTOM_CUSTOM");
        public static readonly LocId UI_CUSTOM_EYE = new LocId("UI_CUSTOM_EYE");
        public static readonly LocId UI_CUSTOM_GLOVE = new LocId("UI_CUSTOM_GLOVE");
        public static readonly LocId UI_CUSTOM_HELM = new LocId("UI_CUSTOM_HELM");
        public static readonly LocId UI_CUSTOM_MITT = new LocId("UI_CUSTOM_MITT");
        public static readonly LocId UI_CUSTOM_PANTS = new LocId("UI_CUSTOM_PANTS");
        public static readonly LocId UI_CUSTOM_SELECT = new LocId("UI_CUSTOM_SELECT");
        public static readonly LocId UI_CUSTOM_SHOE = new LocId("UI_CUSTOM_SHOE");
        public static readonly LocId UI_CUSTOM_SLEEVES = new LocId("UI_CUSTOM_SLEEVES");
        public static readonly LocId UI_CUSTOM_TITLE_CUSTOMIZATION_OPTION = new LocId("UI_CUSTOM_TITLE_CUSTOMIZATION_OPTION");
        public static readonly LocId UI_CUSTOM_UNIFORM = new LocId("UI_CUSTOM_UNIFORM");
        public static readonly LocId UI_GENERIC_BACK = new LocId("UI_GENERIC_BACK");
        public static readonly LocId sCard_Position_1B = new LocId("sCard_Position_1B");
        public static readonly LocId sCard_Position_2B = new LocId("sCard_Position_2B");
        public static readonly LocId sCard_Position_3B = new LocId("sCard_Position_3B");
        public static readonly LocId sCard_Position_C = new LocId("sCard_Position_C");
        public static readonly LocId sCard_Position_CF = new LocId("sCard_Position_CF");
        public static readonly LocId sCard_Position_IF = new LocId("sCard_Position_IF");
        public static readonly LocId sCard_Position_INF = new LocId("sCard_Position_INF");
        public static readonly LocId sCard_Position_LF = new LocId("sCard_Position_LF");
        public static readonly LocId sCard_Position_PCH = new LocId("sCard_Position_PCH");
        public static readonly LocId sCard_Position_RF = new LocId("sCard_Position_RF");
        public static readonly LocId sCard_Position_SS = new LocId("sCard_Position_SS");
    }
}
