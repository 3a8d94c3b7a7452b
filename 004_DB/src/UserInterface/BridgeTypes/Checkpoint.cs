namespace UserInterface.BridgeTypes
{
    /// <summary>
    /// The onboarding steps that the menus report and the game records in the profile. The menus name some of them
    /// their own way; those stand for the game's step.
    /// </summary>
    public enum Checkpoint
    {
        DisclaimerAgreed,
        FirstRewardReceived,
        StarterChestReceived,
        StarterChestOpened,
        SecondRewardReceived,
        TutorialFinished,
        WeaponReceived,
        GearInspected,
        CharacterInspected,
        GearIndicated,
        CharacterIndicated,
        DailyLoginShown,
        WeaponEventShown,
        DayOneRewardReceived,
        WeaponEventStarted,
        SurveyShown,
        SurveyAccepted,
        Disclaimer = DisclaimerAgreed,
        NotebookGiftClaimed = FirstRewardReceived,
        TabletGiftClaimed = SecondRewardReceived,
        WeaponGiftClaimed = WeaponReceived,
        TutorialGear = GearIndicated,
        TutorialCharacter = CharacterIndicated,
        TutorialEnded = TutorialFinished,
        DailyLoginMenuOpened = DailyLoginShown,
        DailyRewardCollected = DayOneRewardReceived,
        CP_ShownEventScreen = WeaponEventShown,
        CP_EnterEvent = WeaponEventStarted,
    }
}
