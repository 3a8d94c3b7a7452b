using System;
using System.Collections.Generic;
using System.Linq;

namespace UserInterface
{
	/// <summary>
	/// The names of the sounds, music, audio states and state actions that the menus, the HUD and
	/// the game ask the audio for. The audio plays a sound, action or state by its name, which is the
	/// member's name.
	/// </summary>
	public static class AudioTypes
	{
		public enum SoundEffects
		{
			AtkZacUpgrade, BUTTON, Back, ButtonGeneric, ButtonGenericSignature, CHEST_MOVE, ChestInfoIntro, ChestInfoOpen,
			ChestInfoOutro, ChestInfoStart, ChestOpening, ChestbuttonOpenapply, CoinTallyEnd, CoinTallyStart, CoinsAppear,
			CommonLevelup2, DEFEAT, GACHA_DEBUG_ON, GACHA_RABBIT_EYES, GACHA_STAT_BONUS, GameButton1, Item_Drop,
			KeyaquisitionProc, MainMenuDoorClose, MainMenuDoorOpen, MainmenuHomeLoop, MenuButton1, MenuCancel,
			MenuSlideBottom, Menu_Effect_04, Menu_Effect_05, PopupButtonClick, PopupClose, PopupOpen, SFX_AMBIENCE_ROD,
			SFX_AMBIENCE_SAFE_ZONE, SFX_CHEST_OPEN, SFX_COMMON_CHARGE_COMPLETE, SFX_COMMON_INGAME_CUE_BEGIN,
			SFX_COMMON_INGAME_CUE_END, SFX_COMMON_PLAYER_DEATH, SFX_COMMON_PLAYER_HURT_NOBUMP, SFX_COMMON_UNLOCK_ABILITY_EQ,
			SFX_COMMON_UNLOCK_ABILITY_WPN, SFX_COMMON_UNLOCK_AFTER_DELAY, SFX_FOOTSTEPS_1P_IMPACT, SFX_FOOTSTEPS_1P_RUN,
			SFX_FOOTSTEPS_3P_IMPACT, SFX_FOOTSTEPS_3P_RUN, SFX_GAME_CONSUMABLE_HEALTHPACK_2, SFX_GAME_CONSUMABLE_SPONSOR,
			SFX_GAME_ITEM_COLLECT, SFX_GAME_KILL_ASSIST_1, SFX_GAME_KILL_SOMEONE, SFX_GAME_KILL_STREAK,
			SFX_PLAYER_DEATH_WARNING_LOOP_STOP, SFX_PLAYER_POWER3_LOOP_START, SFX_PLAYER_POWER3_LOOP_STOP,
			SFX_SLED_1P_JUMP_PAD_ACTIVE, SFX_SLED_1P_JUMP_RELEASE, SFX_SLED_1P_SLIDE_METAL_END, SFX_SLED_1P_SLIDE_METAL_START,
			SFX_SLED_3P_JUMP_RELEASE, SFX_SLED_3P_SLIDE_METAL_END, SFX_SLED_3P_SLIDE_METAL_START, SFX_SLED_JUMP_PAD_END,
			SFX_UI_STANDBY_SELECT, SFX_VO_FEMALE_DIE, SFX_VO_FEMALE_DIE_3P, SFX_VO_FEMALE_HURT, SFX_VO_MALE_DIE,
			SFX_VO_MALE_DIE_3P, SFX_WARNING_HIT_LOOP_START, SFX_WAV_INVENTORY_SEL_EQUIPITEM, SFX_WAV_INVENTORY_SEL_LEVELUP,
			SFX_WAV_INVENTORY_SEL_USEITEM, SHOP_REDRABIT_FLIP, SHOP_REDRABIT_MOVE, SHOP_REDRABIT_READY,
			TRANSITION_SLIDE_BEHIND, TimeBombTick, TransitionFadeToBlack, UI_WHOOSH_CHEST_REWARD, UI_WHOOSH_CHEST_REWARD_END,
			VICTORY,
		}

		/// <summary>
		/// Each sound effect's name, as the audio plays it.
		/// </summary>
		public static readonly Dictionary<SoundEffects, string> SoundEffectStrings =
			Enum.GetValues(typeof(SoundEffects)).Cast<SoundEffects>().ToDictionary(s => s, s => s.ToString());

		/// <summary>
		/// The music, valued as BgmMusicManager's index of its actions: the home's menu music, the
		/// loading music (stopped as the first battle starts), the match's, the results' of a win and
		/// of a loss, the loading screens' ambience.
		/// </summary>
		public enum Bgm
		{
			BgmHomeLoop = 0, Menu = 1, MLBattle = 2, RESULTS02_MUSIC_3 = 4, MENU01_MUSIC_1 = 5, ArenaUiAmb = 6,
		}

		public enum States
		{
			AppState, Combat, DistanceToLimitPercent, Mood, Rarity, SPONSOR, SwitchCategories, UserInterface, ZoneSizePercent,
		}

		public enum StateActions
		{
			AmbienceAction_Horror_Satire, AmbienceAction_Post_Apocalyptic, AmbienceAction_Sci_Fi, SpectatorInvolvementEnd,
			SpectatorInvolvementStart, s_STATE_ACTION_PLAYER_COMBAT, s_STATE_ACTION_PLAYER_IDLE,
		}

		public enum RarityState
		{
			Common, Rare, Epic,
		}

		// The values of the audio states and variables that the code sets by name.
		public const string MENU = "MENU";
		public const string MUSIC_VOLUME = "MUSIC_VOLUME";
		public const string SFX_VOLUME = "SFX_VOLUME";
		public const string LOADING = "LOADING";
		public const string INGAME = "INGAME";
		public const string BASIC_ITEM = "BASIC_ITEM";
		public const string BASIC_WEAPON = "BASIC_WEAPON";
		public const string GOLD_ITEM = "GOLD_ITEM";
		public const string GOLD_WEAPON = "GOLD_WEAPON";
		public const string WPN_SMG_PITCHDOWN = "WPN_SMG_PITCHDOWN";

		/// <summary>
		/// How long, in milliseconds, the spectator involvement state lasts once a spectator gets
		/// involved, before its end action.
		/// </summary>
		public const uint SpectatorInvolvementDuration = 3000;
	}
}
