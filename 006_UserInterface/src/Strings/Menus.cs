/*
 * Gathers menu text identifiers as static get-only properties of a partial class. Each property
 * returns a LocId built from the group string "Menus" and a key string that repeats the property
 * name exactly. Callers read a property such as Menus.ConfirmButton and hand the result on. No
 * field holds a value, so each read constructs a new LocId and there is no shared state or call
 * order to respect. Declaration order carries no meaning, because every getter is independent of
 * the others.
 */
namespace Strings
{
    public partial class Menus
    {
        /// <summary>
        /// The group is a string literal, not taken from the class name. Moving this property into
        /// another class would still produce a "Menus" identifier unless the literal is edited as
        /// well.
        /// </summary>
        public static Ixtarex.Engine.LocId SpectateTitle
        {
            get
            {
                // The key string is also a literal. Renaming the property leaves the identifier
                // unchanged, while editing the literal changes it even though every caller still
                // compiles.
                return new Ixtarex.Engine.LocId("Menus", "SpectateTitle");
            }
        }
        /// <summary>
        /// Names ending in "Button" in this class share that suffix only by naming. Nothing in the
        /// code groups them, and each returns its own independent pair of strings.
        /// </summary>
        public static Ixtarex.Engine.LocId ClaimButton
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "ClaimButton");
            }
        }
        /// <summary>
        /// This is one of several Disclaimer-prefixed keys. Each is a separate pair of strings, so
        /// the text behind one can change without touching the others.
        /// </summary>
        public static Ixtarex.Engine.LocId DisclaimerPrivacyPolicy
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DisclaimerPrivacyPolicy");
            }
        }
        /// <summary>
        /// The Small and Large title variants are separate keys. This one and
        /// DailyLoginRestartTitleLarge differ only in the last word of the second string, so a slip
        /// in that word silently yields the other identifier.
        /// </summary>
        public static Ixtarex.Engine.LocId DailyLoginRestartTitleSmall
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DailyLoginRestartTitleSmall");
            }
        }
        /// <summary>
        /// Inventory-prefixed keys such as this one, InventoryClass and InventoryRarity are
        /// independent. The shared prefix exists only in the names and literals.
        /// </summary>
        public static Ixtarex.Engine.LocId InventoryNominatedGear
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "InventoryNominatedGear");
            }
        }
        /// <summary>
        /// Preset numbers are part of the key text, not an argument. Preset3 is declared before
        /// Preset2 and Preset1, which has no effect because each getter is self-contained.
        /// </summary>
        public static Ixtarex.Engine.LocId CharacterMenuPreset3
        {
            get
            {
                // Reading Menus.CharacterMenuPreset3 yields LocId("Menus",
                // "CharacterMenuPreset3"). An extra preset would need another property with its
                // own literal, since no getter takes an index.
                return new Ixtarex.Engine.LocId("Menus", "CharacterMenuPreset3");
            }
        }
        /// <summary>
        /// The CharacterFilter keys (All, Owned, Fav, Rarity) are each a separate identifier.
        /// Adding a filter means adding a property whose literal matches its name, as the others
        /// do.
        /// </summary>
        public static Ixtarex.Engine.LocId CharacterFilterAll
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "CharacterFilterAll");
            }
        }
        /// <summary>
        /// ChangeName and CharacterMenuChangeName are distinct key strings. The two can therefore
        /// carry different text even though their names overlap.
        /// </summary>
        public static Ixtarex.Engine.LocId ChangeName
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "ChangeName");
            }
        }
        /// <summary>
        /// The Settings-prefixed entries form the largest family in this class. Each still builds
        /// its own LocId, so none depends on another being read first.
        /// </summary>
        public static Ixtarex.Engine.LocId SettingsGameInfo
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsGameInfo");
            }
        }
        public static Ixtarex.Engine.LocId SettingsPrivacy
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsPrivacy");
            }
        }
        /// <summary>
        /// The key names a condition, but the getter checks nothing. It returns the same two
        /// strings whatever the state of any chest slots.
        /// </summary>
        public static Ixtarex.Engine.LocId ResultsChestSlotsFull
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "ResultsChestSlotsFull");
            }
        }
        public static Ixtarex.Engine.LocId SettingsCustomerCare
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsCustomerCare");
            }
        }
        /// <summary>
        /// SettingsTitle shares the Settings prefix with the individual settings entries but is its
        /// own identifier, ("Menus", "SettingsTitle").
        /// </summary>
        public static Ixtarex.Engine.LocId SettingsTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsTitle");
            }
        }
        /// <summary>
        /// This is the Large counterpart of DailyLoginRestartTitleSmall. The two are declared far
        /// apart, so a change to one variant's literal should be checked against the other by
        /// searching for the shared prefix.
        /// </summary>
        public static Ixtarex.Engine.LocId DailyLoginRestartTitleLarge
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DailyLoginRestartTitleLarge");
            }
        }
        /// <summary>
        /// This identifier lives in the "Menus" group. It differs from every LoadingScreen
        /// identifier, whose group string is "LoadingScreen", even where the names look alike.
        /// </summary>
        public static Ixtarex.Engine.LocId LoadingProfile
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "LoadingProfile");
            }
        }
        public static Ixtarex.Engine.LocId CharacterMenuChangeName
        {
            get
            {
                // The literal must stay spelled exactly as here. Menus.ChangeName returns a
                // different second string, so the two do not substitute for each other.
                return new Ixtarex.Engine.LocId("Menus", "CharacterMenuChangeName");
            }
        }
        public static Ixtarex.Engine.LocId FriendsTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "FriendsTitle");
            }
        }
        public static Ixtarex.Engine.LocId UserProfileTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "UserProfileTitle");
            }
        }
        public static Ixtarex.Engine.LocId SettingsForum
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsForum");
            }
        }
        public static Ixtarex.Engine.LocId SettingsNews
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsNews");
            }
        }
        public static Ixtarex.Engine.LocId SettingsAudioDisplay
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsAudioDisplay");
            }
        }
        public static Ixtarex.Engine.LocId OpenButton
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "OpenButton");
            }
        }
        public static Ixtarex.Engine.LocId SettingsTerms
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsTerms");
            }
        }
        /// <summary>
        /// The QuitApp keys (Title, Desc, Yes, No) and the QuitPopUp keys (Title, Desc) are two
        /// separate sets of strings. Editing a key in one set leaves the other untouched.
        /// </summary>
        public static Ixtarex.Engine.LocId QuitAppTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "QuitAppTitle");
            }
        }
        public static Ixtarex.Engine.LocId CharacterMenuPreset2
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "CharacterMenuPreset2");
            }
        }
        public static Ixtarex.Engine.LocId CharacterMenuPreset1
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "CharacterMenuPreset1");
            }
        }
        public static Ixtarex.Engine.LocId DisclaimerRules
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DisclaimerRules");
            }
        }
        /// <summary>
        /// GenderMale is paired in naming with GenderFemale further down. Each getter returns only
        /// its own key, so nothing here keeps the two consistent.
        /// </summary>
        public static Ixtarex.Engine.LocId GenderMale
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "GenderMale");
            }
        }
        /// <summary>
        /// The digit in Gift2Task is part of the key string. Gift1Task and Gift3Title elsewhere in
        /// this class are unrelated identifiers as far as this code goes.
        /// </summary>
        public static Ixtarex.Engine.LocId Gift2Task
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "Gift2Task");
            }
        }
        public static Ixtarex.Engine.LocId SettingsEULA
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsEULA");
            }
        }
        /// <summary>
        /// The Event keys use the same Countdown, Ready and Restart wording as the DailyLogin keys
        /// but a different prefix. That gives them distinct identifiers that can be edited
        /// independently.
        /// </summary>
        public static Ixtarex.Engine.LocId EventCountdownTitleSmall
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "EventCountdownTitleSmall");
            }
        }
        public static Ixtarex.Engine.LocId CharacterMenuTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "CharacterMenuTitle");
            }
        }
        public static Ixtarex.Engine.LocId DisclaimerTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DisclaimerTitle");
            }
        }
        /// <summary>
        /// Reading Menus.DailyLoginCountdownTitleLarge yields LocId("Menus",
        /// "DailyLoginCountdownTitleLarge"). Its Small sibling differs only in the final word.
        /// </summary>
        public static Ixtarex.Engine.LocId DailyLoginCountdownTitleLarge
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DailyLoginCountdownTitleLarge");
            }
        }
        public static Ixtarex.Engine.LocId ReadyUpgrade
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "ReadyUpgrade");
            }
        }
        public static Ixtarex.Engine.LocId ContinueButton
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "ContinueButton");
            }
        }
        /// <summary>
        /// This getter returns the same identifier regardless of any inventory item. The LocId
        /// holds only the group and key, with no class value attached.
        /// </summary>
        public static Ixtarex.Engine.LocId InventoryClass
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "InventoryClass");
            }
        }
        /// <summary>
        /// SpectatorInfoItem1 is numbered in its literal. Item2 and Item3 are declared much later
        /// but follow the same pattern and are independent of this one.
        /// </summary>
        public static Ixtarex.Engine.LocId SpectatorInfoItem1
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SpectatorInfoItem1");
            }
        }
        /// <summary>
        /// QuitPopUpDesc pairs by name with QuitPopUpTitle. The pairing exists only in the names,
        /// since each property builds its own LocId.
        /// </summary>
        public static Ixtarex.Engine.LocId QuitPopUpDesc
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "QuitPopUpDesc");
            }
        }
        /// <summary>
        /// The "10" is part of the key text, not a parameter. The getter takes no input and always
        /// returns LocId("Menus", "ResultsTop10").
        /// </summary>
        public static Ixtarex.Engine.LocId ResultsTop10
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "ResultsTop10");
            }
        }
        public static Ixtarex.Engine.LocId InventoryFound
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "InventoryFound");
            }
        }
        public static Ixtarex.Engine.LocId SpectatorInfoDesc
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SpectatorInfoDesc");
            }
        }
        public static Ixtarex.Engine.LocId DecorateTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DecorateTitle");
            }
        }
        /// <summary>
        /// QuitAppYes and QuitAppNo are separate keys. Swapping their literals would swap which
        /// identifier each property returns without any compile error.
        /// </summary>
        public static Ixtarex.Engine.LocId QuitAppYes
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "QuitAppYes");
            }
        }
        /// <summary>
        /// The ChestInfo keys (Guaranteed, Contains, Title) share a prefix only. Each getter is
        /// self-contained and returns no chest data.
        /// </summary>
        public static Ixtarex.Engine.LocId ChestInfoGuaranteed
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "ChestInfoGuaranteed");
            }
        }
        public static Ixtarex.Engine.LocId GiftTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "GiftTitle");
            }
        }
        public static Ixtarex.Engine.LocId InventoryGearCollection
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "InventoryGearCollection");
            }
        }
        public static Ixtarex.Engine.LocId SettingsRecording
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsRecording");
            }
        }
        public static Ixtarex.Engine.LocId SettingsLanguage
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsLanguage");
            }
        }
        public static Ixtarex.Engine.LocId SettingsGameSettings
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsGameSettings");
            }
        }
        /// <summary>
        /// This Desc key comes with Event titles in Small and Large sizes. The description has no
        /// size variant among the Event keys in this class.
        /// </summary>
        public static Ixtarex.Engine.LocId EventCountdownDesc
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "EventCountdownDesc");
            }
        }
        public static Ixtarex.Engine.LocId ChestInfoContains
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "ChestInfoContains");
            }
        }
        public static Ixtarex.Engine.LocId CancelButton
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "CancelButton");
            }
        }
        /// <summary>
        /// The Label-prefixed keys (Customise, Shop, Spectate, Battle, Gear, Decorate, Map) are
        /// separate identifiers from the Title keys with similar words. For example, LabelBattle
        /// and BattleTitle yield different second strings.
        /// </summary>
        public static Ixtarex.Engine.LocId LabelCustomise
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "LabelCustomise");
            }
        }
        public static Ixtarex.Engine.LocId LabelShop
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "LabelShop");
            }
        }
        /// <summary>
        /// DailyLoginCountdown carries no time value. The LocId built here holds only the two
        /// strings, so any remaining time is not part of this identifier.
        /// </summary>
        public static Ixtarex.Engine.LocId DailyLoginCountdown
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DailyLoginCountdown");
            }
        }
        public static Ixtarex.Engine.LocId QuestsTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "QuestsTitle");
            }
        }
        public static Ixtarex.Engine.LocId DailyLoginCountdownTitleSmall
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DailyLoginCountdownTitleSmall");
            }
        }
        /// <summary>
        /// This is one of several Disclaimer keys. Reading it returns LocId("Menus",
        /// "DisclaimerWelcomeTo"), independent of DisclaimerTitle and DisclaimerText.
        /// </summary>
        public static Ixtarex.Engine.LocId DisclaimerWelcomeTo
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DisclaimerWelcomeTo");
            }
        }
        public static Ixtarex.Engine.LocId DisclaimerAccept
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DisclaimerAccept");
            }
        }
        public static Ixtarex.Engine.LocId CharacterFilterOwned
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "CharacterFilterOwned");
            }
        }
        public static Ixtarex.Engine.LocId InventoryStatUpgrade
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "InventoryStatUpgrade");
            }
        }
        /// <summary>
        /// Gift3Title ends in Title while Gift1Task and Gift2Task end in Task. Each key string is
        /// used as written, so the suffixes are not interchangeable.
        /// </summary>
        public static Ixtarex.Engine.LocId Gift3Title
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "Gift3Title");
            }
        }
        public static Ixtarex.Engine.LocId SettingsWhatsNew
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsWhatsNew");
            }
        }
        /// <summary>
        /// This is the Large partner of EventCountdownTitleSmall. Both are identifiers only and
        /// hold no countdown state.
        /// </summary>
        public static Ixtarex.Engine.LocId EventCountdownTitleLarge
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "EventCountdownTitleLarge");
            }
        }
        public static Ixtarex.Engine.LocId SpectatorInfoHeader
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SpectatorInfoHeader");
            }
        }
        public static Ixtarex.Engine.LocId EventReadyTitleLarge
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "EventReadyTitleLarge");
            }
        }
        /// <summary>
        /// Names ending in Button such as this one return plain identifiers. Whatever control shows
        /// the text is chosen by the caller, not here.
        /// </summary>
        public static Ixtarex.Engine.LocId CollectButton
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "CollectButton");
            }
        }
        public static Ixtarex.Engine.LocId SettingsMoreGames
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsMoreGames");
            }
        }
        public static Ixtarex.Engine.LocId DailyLoginReadyTitleSmall
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DailyLoginReadyTitleSmall");
            }
        }
        /// <summary>
        /// DisclaimerText is a distinct key from DisclaimerTitle and the per-document Disclaimer
        /// keys, though the names differ only by one word.
        /// </summary>
        public static Ixtarex.Engine.LocId DisclaimerText
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DisclaimerText");
            }
        }
        /// <summary>
        /// DailyLoginReady has its own Small and Large title keys declared elsewhere in this class.
        /// Each of the three is a separate identifier.
        /// </summary>
        public static Ixtarex.Engine.LocId DailyLoginReady
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DailyLoginReady");
            }
        }
        public static Ixtarex.Engine.LocId CoinsTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "CoinsTitle");
            }
        }
        public static Ixtarex.Engine.LocId CharacterFilterFav
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "CharacterFilterFav");
            }
        }
        public static Ixtarex.Engine.LocId BuyButton
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "BuyButton");
            }
        }
        /// <summary>
        /// Results-prefixed keys (ChestSlotsFull, Top10, Tutorial, WellDone, Winner) are
        /// independent. The getter does not look at any outcome, so the result is always the same
        /// pair of strings.
        /// </summary>
        public static Ixtarex.Engine.LocId ResultsTutorial
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "ResultsTutorial");
            }
        }
        public static Ixtarex.Engine.LocId SpectatorInfoTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SpectatorInfoTitle");
            }
        }
        public static Ixtarex.Engine.LocId SettingsHelp
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsHelp");
            }
        }
        /// <summary>
        /// EventRestartTitleLarge pairs with EventRestartTitleSmall and EventRestartDesc. The three
        /// differ only in suffix, so an edit to a literal must keep that suffix exact.
        /// </summary>
        public static Ixtarex.Engine.LocId EventRestartTitleLarge
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "EventRestartTitleLarge");
            }
        }
        public static Ixtarex.Engine.LocId SettingsCommunity
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsCommunity");
            }
        }
        public static Ixtarex.Engine.LocId UnlockButton
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "UnlockButton");
            }
        }
        public static Ixtarex.Engine.LocId CharacterFilterRarity
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "CharacterFilterRarity");
            }
        }
        public static Ixtarex.Engine.LocId SettingsAbout
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsAbout");
            }
        }
        public static Ixtarex.Engine.LocId CharacterMenuGender
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "CharacterMenuGender");
            }
        }
        /// <summary>
        /// Menus.ConfirmButton differs from Tutorial.ButtonConfirm in both strings. Replacing one
        /// with the other changes the identifier callers receive.
        /// </summary>
        public static Ixtarex.Engine.LocId ConfirmButton
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "ConfirmButton");
            }
        }
        public static Ixtarex.Engine.LocId GiftDescription
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "GiftDescription");
            }
        }
        public static Ixtarex.Engine.LocId MapTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "MapTitle");
            }
        }
        public static Ixtarex.Engine.LocId LabelSpectate
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "LabelSpectate");
            }
        }
        /// <summary>
        /// Gift1Task is declared after Gift2Task. Declaration order is irrelevant because each
        /// getter stands alone.
        /// </summary>
        public static Ixtarex.Engine.LocId Gift1Task
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "Gift1Task");
            }
        }
        public static Ixtarex.Engine.LocId SummaryTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SummaryTitle");
            }
        }
        public static Ixtarex.Engine.LocId SettingsSurvey
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsSurvey");
            }
        }
        public static Ixtarex.Engine.LocId TotalTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "TotalTitle");
            }
        }
        public static Ixtarex.Engine.LocId EventReadyTitleSmall
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "EventReadyTitleSmall");
            }
        }
        public static Ixtarex.Engine.LocId DisclaimerEarlyAccess
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DisclaimerEarlyAccess");
            }
        }
        /// <summary>
        /// SpectatorInfoItem2 and SpectatorInfoItem3 are adjacent here but still build their own
        /// identifiers, with the digit inside the literal.
        /// </summary>
        public static Ixtarex.Engine.LocId SpectatorInfoItem2
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SpectatorInfoItem2");
            }
        }
        public static Ixtarex.Engine.LocId SpectatorInfoItem3
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SpectatorInfoItem3");
            }
        }
        /// <summary>
        /// The key names a skin-tone setting, but the getter carries no tone value. It returns
        /// LocId("Menus", "CharacterMenuSkinTone") every time.
        /// </summary>
        public static Ixtarex.Engine.LocId CharacterMenuSkinTone
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "CharacterMenuSkinTone");
            }
        }
        public static Ixtarex.Engine.LocId SettingsConnect
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsConnect");
            }
        }
        public static Ixtarex.Engine.LocId MailboxTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "MailboxTitle");
            }
        }
        /// <summary>
        /// LabelBattle differs from BattleTitle, which returns ("Menus", "BattleTitle"). The two
        /// identifiers can therefore carry different text.
        /// </summary>
        public static Ixtarex.Engine.LocId LabelBattle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "LabelBattle");
            }
        }
        public static Ixtarex.Engine.LocId TestText
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "TestText");
            }
        }
        public static Ixtarex.Engine.LocId LabelGear
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "LabelGear");
            }
        }
        public static Ixtarex.Engine.LocId QuitPopUpTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "QuitPopUpTitle");
            }
        }
        /// <summary>
        /// InventoryMenuTitle is separate from the other Inventory keys and from
        /// CharacterMenuTitle, even though both end in MenuTitle.
        /// </summary>
        public static Ixtarex.Engine.LocId InventoryMenuTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "InventoryMenuTitle");
            }
        }
        public static Ixtarex.Engine.LocId InventoryRarity
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "InventoryRarity");
            }
        }
        public static Ixtarex.Engine.LocId StartButton
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "StartButton");
            }
        }
        /// <summary>
        /// This is the Small partner of EventRestartTitleLarge. Changing one literal does not
        /// change the other.
        /// </summary>
        public static Ixtarex.Engine.LocId EventRestartTitleSmall
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "EventRestartTitleSmall");
            }
        }
        public static Ixtarex.Engine.LocId DisclaimerTermsOfUse
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DisclaimerTermsOfUse");
            }
        }
        public static Ixtarex.Engine.LocId ResultsWellDone
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "ResultsWellDone");
            }
        }
        /// <summary>
        /// DailyLoginRestart has matching Small and Large title keys elsewhere in this class. All
        /// three are independent identifiers.
        /// </summary>
        public static Ixtarex.Engine.LocId DailyLoginRestart
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DailyLoginRestart");
            }
        }
        /// <summary>
        /// DailyLoginAmount includes no number. The LocId holds only ("Menus", "DailyLoginAmount")
        /// and no amount.
        /// </summary>
        public static Ixtarex.Engine.LocId DailyLoginAmount
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DailyLoginAmount");
            }
        }
        public static Ixtarex.Engine.LocId DebugButton
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DebugButton");
            }
        }
        /// <summary>
        /// GenderFemale is the counterpart in naming of GenderMale. The getter returns
        /// LocId("Menus", "GenderFemale").
        /// </summary>
        public static Ixtarex.Engine.LocId GenderFemale
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "GenderFemale");
            }
        }
        public static Ixtarex.Engine.LocId DisclaimerEULA
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DisclaimerEULA");
            }
        }
        /// <summary>
        /// ResultsWinner returns the same identifier whoever won. No player data passes through
        /// this getter.
        /// </summary>
        public static Ixtarex.Engine.LocId ResultsWinner
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "ResultsWinner");
            }
        }
        public static Ixtarex.Engine.LocId ChestInfoTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "ChestInfoTitle");
            }
        }
        public static Ixtarex.Engine.LocId InventoryStat
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "InventoryStat");
            }
        }
        /// <summary>
        /// EventReadyDesc completes the Event Ready set with the Small and Large titles. Each is
        /// its own pair of strings.
        /// </summary>
        public static Ixtarex.Engine.LocId EventReadyDesc
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "EventReadyDesc");
            }
        }
        public static Ixtarex.Engine.LocId LabelDecorate
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "LabelDecorate");
            }
        }
        public static Ixtarex.Engine.LocId SettingsNotifications
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsNotifications");
            }
        }
        public static Ixtarex.Engine.LocId SettingsControls
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsControls");
            }
        }
        public static Ixtarex.Engine.LocId EventRestartDesc
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "EventRestartDesc");
            }
        }
        public static Ixtarex.Engine.LocId BattleTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "BattleTitle");
            }
        }
        /// <summary>
        /// This is the Large partner of DailyLoginReadyTitleSmall. The two are declared far apart
        /// but differ only in the final word of the key.
        /// </summary>
        public static Ixtarex.Engine.LocId DailyLoginReadyTitleLarge
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "DailyLoginReadyTitleLarge");
            }
        }
        public static Ixtarex.Engine.LocId QuitAppDesc
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "QuitAppDesc");
            }
        }
        public static Ixtarex.Engine.LocId ResourcesTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "ResourcesTitle");
            }
        }
        public static Ixtarex.Engine.LocId LabelMap
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "LabelMap");
            }
        }
        public static Ixtarex.Engine.LocId SettingsEarlyAccess
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "SettingsEarlyAccess");
            }
        }
        /// <summary>
        /// QuitAppNo ends the QuitApp set with Title, Desc and Yes. A rename of any of them needs
        /// the literal kept exact, or callers get a different identifier.
        /// </summary>
        public static Ixtarex.Engine.LocId QuitAppNo
        {
            get
            {
                return new Ixtarex.Engine.LocId("Menus", "QuitAppNo");
            }
        }
    }
}
