/*
 * Shows the player's home-run rank. SetData writes the rank into the RankingItem and, when no rank
 * change is to be animated, freezes it on a static frame. CheckAnimation hooks the three
 * end-of-animation labels when the item sits on an up or down swap frame, and CompleteAnim removes
 * all three whichever one fires. The label names are set once in the static constructor.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Wrappers;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Services;
using Ixtarex.OnlinePlatform;

namespace UserInterface.Menus.HRGameOver
{
    public partial class Ranking : MovieClip
    {
        public Textfield txtRankTitle;
        public RankingItem rank;

        private static string RANK_UP_ANIM;
        private static string RANK_DOWN_ANIM;
        private static string RANK_SAME_ANIM;
        private static string RANK_UP_SWAP;
        private static string RANK_DOWN_SWAP;
        private static string RANK_UP_ANIM_END;
        private static string RANK_DOWN_ANIM_END;
        private static string RANK_SAME_ANIM_END;
        
        public Ranking() : base()
        { }

        public void SetLanguage()
        {
            Language language = Service.Get<Language>();

            // A colon is appended to the translated title.
            txtRankTitle.soloText = language.Get("HOME_RUN_RANK_TITLE") + ":";
        }

        public void SetData(UserInterface.HomeRunsRankingData rankingData)
        {
            rank.SetRank(rankingData.rank);

            // Without a rank change, the item stops on frame 2 and its text becomes the bare
            // number. For example, rank 5 shows "5", not the "#5" SetRank wrote.
            if (!rankingData.showRankChange)
            {
                rank.gotoAndStop(2);
                rank.txtRank.soloText = rankingData.rank.ToString();
            }
        }

        /// <summary>
        /// Listeners are hooked only when the item's current frame equals the up-swap or down-swap
        /// label's frame; any other frame does nothing.
        /// </summary>
        public void CheckAnimation()
        {
            if(rank.currentFrame == rank.frameLabels[RANK_UP_SWAP].frame)
            {
                SwapRankingValues(rank);
            }
            else if(rank.currentFrame == rank.frameLabels[RANK_DOWN_SWAP].frame)
            {
                SwapRankingValues(rank);
            }
        }

        private void SwapRankingValues(MovieClip movie)
        {
            movie.addMovieEventListener(RANK_UP_ANIM_END, CompleteAnim);
            movie.addMovieEventListener(RANK_DOWN_ANIM_END, CompleteAnim);
            movie.addMovieEventListener(RANK_SAME_ANIM_END, CompleteAnim);
        }

        /// <summary>
        /// All three end listeners are removed together, so no later label calls back.
        /// </summary>
        private void CompleteAnim(MovieClip movie)
        {
            movie.removeMovieEventListener(RANK_UP_ANIM_END, CompleteAnim);
            movie.removeMovieEventListener(RANK_DOWN_ANIM_END, CompleteAnim);
            movie.removeMovieEventListener(RANK_SAME_ANIM_END, CompleteAnim);
        }

        /// <summary>
        /// Runs once before the first use of Ranking.
        /// </summary>
        static Ranking()
        {
            RANK_UP_ANIM = "rank_up_anim";
            RANK_DOWN_ANIM = "rank_down_anim";
            RANK_SAME_ANIM = "rank_same_anim";
            RANK_UP_SWAP = "rank_up_swap";
            RANK_DOWN_SWAP = "rank_down_swap";
            RANK_UP_ANIM_END = "rank_up_anim_end";
            RANK_DOWN_ANIM_END = "rank_down_anim_end";
            RANK_SAME_ANIM_END = "rank_same_anim_end";
        }
    }
}
