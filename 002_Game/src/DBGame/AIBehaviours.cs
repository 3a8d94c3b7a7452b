/*
 * Lists the kinds of bot behaviour that an AIBehaviour row names in m_name; the values count from
 * zero in declaration order, from Achiever as 0 to Behaviour_Scavenger as 17.
 */
namespace DBGame
{
    /// <summary>The kinds of bot behaviour; LevelConfigComponent counts bots per value.</summary>
    public enum AIBehaviours
    {
        Achiever,
        Explorer,
        Killer,
        Noob,
        PlayerKiller,
        PlayerSeeker,
        Socializer,
        AvoidContact,
        BotHunter,
        Lobby,
        Scavenger,
        Unarmed,
        Chase,
        Behaviour_LobbyPlayerKiller,
        Behaviour_YOLO,
        TORBELIX_BEHAVIOUR_LEVEL_KILLER,
        Behaviour_PlayerKiller,
        /// <summary>
        /// A new kind added here keeps every earlier value, while inserting one higher up shifts
        /// all later values by one.
        /// </summary>
        Behaviour_Scavenger,
    }
}
