/*
 * Names the alerts and notices the game can show, such as a lost connection, no opponent found, a
 * concession or a forfeit warning. The twenty-one members take values 0 to 20 in declaration
 * order, so inserting or reordering members changes the numbers of those after them.
 */
namespace DB
{
  public enum AlertNotificationID
  {
    ConnectionLost,
    NoOpponent,
    MatchMakingCanceled,
    NoGameCenter,
    LoginGameCenter,
    LoginICLoud,
    PressedPlayNow,
    NoNetwork,
    GameDisconnected,
    Incompatible,
    SignInChanged,
    OpponentConceded,
    PlayerConceded,
    NoSubstitute,
    NoInputForfeitWarning,
    ReconnectFail,
    SwitchToCareer,
    SuggestSwitchToCareer,
    SuggestSwitchToArcade,
    MultiplayerDisabled,
    NoNetworkForSave,
  }
}
