namespace UserInterface.BridgeTypes
{
    /// <summary>
    /// The pages that the game opens in its browser. The menus name some of them their own way; those stand for the
    /// page that the game opens.
    /// </summary>
    public enum ExternalLinkType
    {
        EULA,
        PrivacyPolicy,
        TermsOfService,
        CustomerCare,            
        DISCORD,
        FACEBOOK,
        FORUM,
        SURVEYMONKEY,
        IN_APP,
        PRIVACYPOLICY = PrivacyPolicy,
        TERMSSOFUSE = TermsOfService,
        TermsOfUse = TermsOfService,
        TermsAndConditions = TermsOfService,
        Discord = DISCORD,
        Forum = FORUM,
        Survey = SURVEYMONKEY,
    }
}
