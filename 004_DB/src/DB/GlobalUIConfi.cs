/*
 * Groups UI settings as one flat set of public fields with no ID, so a single row covers the whole
 * configuration.
 */
namespace DB;

/// <summary>
/// This table defines global settings relating to UI logic.
/// GlobalUIConfiguration
/// </summary>
public class GlobalUIConfi
{
    public float m_touchControllerSpeed;
    public float m_releaseSwingFeedbackPoint;
    public float m_battingJoystickMinPower;
    public float m_battingJoystickMaxPower;
    public float m_battingControlThreshold;
    public float m_buntControlThreshold;
    public int m_pitchTypeSelectHoldingTime;
    public int m_pitchTypeSelectHoldingDisplacement;
    public int m_pitchActionCountdownTime;
    public int m_substitutionStatBarDifferenceThreshold;
    public int m_transitionPanelAnimationDelay;
    /// <summary>
    /// This and the next two fields hold one value per platform, iOS, tvOS and macOS, rather than a
    /// shared value.
    /// </summary>
    public float m_batterMovemenuModiferIOS;
    public float m_batterMovementModifiertvOS;
    public float m_batterMovementModifiermacOS;
    public float m_batterKeyMovementSpeed;
    public int m_welcomeAnimationHoldTime;
    /// <summary>
    /// Also split per platform, in the same iOS, tvOS, macOS order as the batter movement modifiers
    /// above.
    /// </summary>
    public float m_pitchingControlThresholdIOS;
    public float m_pitchingControlThresholdTVOS;
    public float m_pitchingControlThresholdMACOS;
    public float m_mainMenuMusicDelay;
    public float m_mainMenuWelcomeDelay;
    public float m_commentaryBoxDelayCompensation;
}
