using System.Collections.Generic;

namespace DB
{
    /// <summary>What the emote clips read of an emote: its id, which is also its frame; and the emotes a side may
    /// send.</summary>
    public static class EmotesMembers
    {
        extension(Emotes emote)
        {
            public int Id => (int)emote;
        }

        extension(Emotes)
        {
            /// <summary>The emotes the side may send: the batting ones while it attacks, else the pitching ones. These
            /// are the four every club has (good game, fast ball, boom, off-speed); no file ties a club or a language to
            /// the team sets (Team3 to Team9), so they are not offered.</summary>
            public static List<Emotes> List(Club.ID clubId, string language, bool isAttacking)
            {
                return isAttacking
                    ? new List<Emotes> { Emotes.GoodGameBatting, Emotes.FastBallBatting, Emotes.BoomBatting, Emotes.OffspeedBatting }
                    : new List<Emotes> { Emotes.GoodGamePitching, Emotes.FastBallPitching, Emotes.BoomPitching, Emotes.OffspeedPitching };
            }
        }
    }
}
