/*
 * Describes one ranked battler item: avatar paths, current score, nationality, a rank icon and
 * nested pass-icon, player-name and stars-container parts, plus show and resetScore methods. The
 * player name takes a string, or an untyped name with an int. The stars container distributes
 * stars from an int and lists its children. Because fadeFinished is static, one subscription hears
 * every item, and handlers tell items apart by their BattlerRankItem argument.
 */
using System;
using System.Collections.Generic;

namespace UserInterface.HUD
{
    partial class BattlerRankItem
    {
        /// <summary>
        /// As a static event, it holds its handlers, and the objects they reference, for the life
        /// of the program unless they are removed with -=.
        /// </summary>
        public static event Action<BattlerRankItem> fadeFinished;

        public void resetScore()
        {
        }

        public void show()
        {
        }

        public string avatarPath { get; set; }

        public string currentAvatar { get; set; }

        public int currentScore { get; set; }

        public object nationality { get; set; }

        public BattlerRankItem.PassIconData passIcon { get; set; }

        public BattlerRankItem.PlayerNameData playerName { get; set; }

        public RankIcon rankIcon { get; set; }

        public BattlerRankItem.StarsContainerData starsContainer { get; set; }

        public class PassIconData
        {
            public void SetText(string passcode)
            {
            }
        }

        public class PlayerNameData
        {
            public void SetTextWithShrinking(string value0)
            {
            }

            public void SetTextWithShrinking(object name, int value1)
            {
            }
        }

        public class StarsContainerData
        {
            public void DistributeStars(int value0)
            {
            }

            public List<object> GetChildren(bool value0)
            {
                return default;
            }
        }
    }
}
