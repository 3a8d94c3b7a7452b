/*
 * Drives the home-run results animation. SetData picks the win or loss layout, resets every panel,
 * writes new session and per-opponent bests into game data, then starts the results title. When
 * the title fires its "appear" event, the score, streak and ranking panels are filled and shown,
 * and legend avatars are requested. High-score text arrives through a chain of movie events:
 * CheckForRanking unhooks SHOW_RANKING_ANIM and waits for the win or lose result label on
 * winAnimation to call SetHighScore.
 */
using System;
using System.Linq;
using Ixtarex.Aspects;
using Ixtarex.Casper.Core;
using Ixtarex.Casper.Wrappers;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Services;
using Game;
using Ixtarex.OnlinePlatform;
using UserInterface.Core;

namespace UserInterface.Menus.HRGameOver
{
    public partial class GameOverAnimation : MovieClip
    {
        public OpponentScore opponentScore;
        public PlayerScore playerScore;
        public Ranking ranking;
        public MovieClip winAnimation;
        public MovieClip loseAnimation;
        public HomeRuns homeRuns;
        public TopStreak topStreak;
        public BestScore bestScore;
        public MovieClip resultsTitle;
        public MovieClip tip;
        public MovieClip anim_YouWin;
        public MovieClip anim_YouLose;
        public bool ShowRankings;

        /// <summary>
        /// Movie event label that triggers CheckForRanking. SetData adds it and CheckForRanking
        /// removes it.
        /// </summary>
        private static string SHOW_RANKING_ANIM = "app:/show_rankings_anim";

        /// <summary>
        /// Read at the start of SetData and used by the appear handler, SetResultsScore,
        /// CheckForRanking and CompleteAnimation, so SetData must run before any of them.
        /// </summary>
        private Core.Result result;
        
        public GameOverAnimation() : base()
        { }


        public void SetData(MainBridgeComponent mainBridge, Game.BBRPlayerProfileData playerProfile, DB.Database database)
        {
            result = GameContext.GameplayContext.Result;

            // The root jumps to the "loss" or "win" frame, and the matching banner is reset and
            // shown.
            if (!result.IsVictory)
            {
                gotoAndStop("loss");

                anim_YouLose.Reset();
                ((MovieClip) anim_YouLose.getChildByName("anim_YouLose_outline")).gotoAndStop(GameContext.Instance.IsProTeam2 ? "left" : "right");
                anim_YouLose.Show();
            }
            else
            {
                gotoAndStop("win");

                anim_YouWin.Reset();
                ((MovieClip) anim_YouWin.getChildByName("anim_YouWin_outline")).gotoAndStop(GameContext.Instance.IsProTeam2 ? "left" : "right");
                anim_YouWin.Show();
            }

            // Every panel goes back to its starting state before the title plays.
            winAnimation.Back();
            loseAnimation.Back();

            homeRuns.Back();
            tip.Back();

            // Streak and best-score panels stay hidden until the appear handler shows exactly one
            // of them.
            topStreak.visible = false;
            bestScore.visible = false;

            resultsTitle.Show();
            
            playerScore.ShowHighScore(false);

            addMovieEventListener(SHOW_RANKING_ANIM, CheckForRanking);

            playerScore.Hide();
            opponentScore.Hide();
            ranking.Back();
            

            SetTip(null);
            SetPlayerAvatar(playerProfile.pictureTransferDataService.GetCurrentTransfer().AvatarPath);
            // Falls back to Team2.Picture when no home-run avatar path is set.
            SetOpponentAvatar(GameData.Team2.HomerunAvatarPath == null ? GameData.Team2.Picture : GameData.Team2.HomerunAvatarPath);

            SetLanguage();

            // Club info comes from the winner's team on a victory and the loser's team otherwise.
            ClubInfoData teamInfo = ClubService.Instance.GetClubInfoDataProvider().GetPlayerData(ClubService.Instance.GetAssignedClub((result.IsVictory ? result.winner : result.loser).AssignedTeam));

            // This overwrites the rank title that SetLanguage just wrote with Team2's name, so the
            // club name from teamInfo is what shows.
            AnimationHelper.SetTextWithAdjustment(ranking.txtRankTitle, Lang.instance.Get("HOME_RUN_MODE_JOIN").Replace("{TEAM_NAME}", teamInfo.TeamName));

            int achievedTopStreak = result.CurrentStreak;
            int previousTopStreak = GameData.CurrentSession.HomeRunTopStreakPlayer1;

            // Keeps a high-water mark: a streak of 7 over a stored 5 saves 7, and a streak of 4
            // leaves 5.
            if (achievedTopStreak > previousTopStreak)
            {
                GameData.CurrentSession.HomeRunTopStreakPlayer1 = achievedTopStreak;
            }

            // Total across all opponents, e.g. values 3 and 5 give 8. This replaces the session
            // value only if it is higher.
            int achievedHomeRuns = (from pair in GameData.CurrentSession.AchievedHomeRunsByOppositeTeam select pair.Value).Sum();
            int previousHomeRuns = GameData.CurrentSession.HomeRunPlayer1;

            if (achievedHomeRuns > previousHomeRuns)
            {
                GameData.CurrentSession.HomeRunPlayer1 = achievedHomeRuns;
            }

            int oppositeTeamOfferingLastStreakWin = result.Homerun_StreakOpponentTeamId;

            DB.Stats stats = GameContext.Instance.SeasonStats[(int) GameData.EParticipants.PLAYER1];

            // Sums only the entries keyed by the last streak's opponent.
            int achievedHomeRunsVsOpponent = (from pair in GameData.CurrentSession.AchievedHomeRunsByOppositeTeam where pair.Key == oppositeTeamOfferingLastStreakWin select pair.Value).Sum();

            // Both per-opponent stat arrays are indexed by the opponent team id, which must be in
            // range, and are only ever raised here.
            if(achievedHomeRunsVsOpponent > stats.ProMode_HomeRunStats[oppositeTeamOfferingLastStreakWin])
            {
                stats.ProMode_HomeRunStats[oppositeTeamOfferingLastStreakWin] = achievedHomeRunsVsOpponent;
            }

            if (achievedTopStreak > stats.ProMode_HomeRunTopStreakStats[oppositeTeamOfferingLastStreakWin])
            {
                stats.ProMode_HomeRunTopStreakStats[oppositeTeamOfferingLastStreakWin] = achievedTopStreak;
            }

            resultsTitle.gotoAndPlay("show");
            // Everything below waits for the title's "appear" event.
            resultsTitle.addMovieEventListener("appear", (mov) =>
            {
                winAnimation.Show();
                ((RasterClip) winAnimation.getChildByName("logo")).Data = result.WinOpponentBG;
                ((RasterClip) loseAnimation.getChildByName("logo")).Data = teamInfo.Logo;

                loseAnimation.Show();

                // A score of 1200 against an all-time 1000 shows the new-high-score badge; equal
                // scores do not.
                if (result.TotalScorePlayer1 > GameData.AllTimeStats.HomeRunPlayer1)
                {
                    playerScore.ShowHighScore(true);
                    loseAnimation.gotoAndPlay("show");
                }

                homeRuns.Show();

                // A previous streak of 0 shows the top-streak panel; any other value shows the
                // best-score panel.
                if (result.Homerun_PreviousStreak == 0)
                {
                    topStreak.Show();
                    bestScore.Hide();
                }
                else
                {
                    topStreak.Hide();
                    bestScore.Show();
                }

                PeopleAvatar playerLegendAvatar;

                // The legend avatar is requested only when the lookup returns Success. The
                // callback may arrive later and replace the avatar set before.
                if (C2.Get<IAvatarDataController>().GetAvatars(AvatarDataController.HomerunPlayerAvatarPath + TournamentSelectCharacterModel.Instance.GetLegend(GameContext.Instance.PlayerAssignedTeam).ID.ToString(), out playerLegendAvatar) == DB.TransferableStatus.Success)
                {
                    Service.Get<IAvatarController>().ProcessAvatar(playerLegendAvatar, avatarPath => SetPlayerAvatar(avatarPath));
                }

                PeopleAvatar opponentLegendAvatar;

                if (C2.Get<IAvatarDataController>().GetAvatars(
                        AvatarDataController.HomerunPlayerAvatarPath + TournamentSelectCharacterModel.Instance.GetLegend(GameContext.Instance.Team2.AssignedTeam).ID.ToString(),
                        out opponentLegendAvatar) == DB.TransferableStatus.Success)
                {
                    Service.Get<IAvatarController>().ProcessAvatar(opponentLegendAvatar, avatarPath => SetOpponentAvatar(avatarPath));
                }

                SetResultsScore(null);
                SetRankingPositions(null);

                playerScore.Show();
                opponentScore.Show();
                ranking.Show();

                // Called directly with resultsTitle, so the SHOW_RANKING_ANIM removal targets that
                // clip.
                CheckForRanking(resultsTitle);
            });
        }


        public void SetLanguage()
        {
            Language language = Service.Get<Language>();

            // Writes the rank title with Team2's name. SetData overwrites it afterwards with the
            // club name.
            AnimationHelper.SetTextWithAdjustment(ranking.txtRankTitle, language.Get("HOME_RUN_MODE_JOIN").Replace("{TEAM_NAME}", GameData.Team2.TeamName));
        }


        private void SetTip(object obj)
        {
            Language language = Service.Get<Language>();

            // Shows a randomly chosen tip key, translated.
            AnimationHelper.SetText(tip.GetChildByName<Textfield>("txtTip"), language.Get(GameData.HomeRunTips.RandomElement()));

            tip.Show();
        }


        private void SetHighScore(object obj)
        {
            Language language = Service.Get<Language>();
            AnimationHelper.SetText(bestScore.recordTitle, language.Get("HOME_RUN_HIGH_SCORE"));
            // "n0" adds group separators for the current culture, e.g. 12345 becomes "12,345"
            // under en-US.
            AnimationHelper.SetText(bestScore.recordValue, String.Format("{0:n0}",GameData.CurrentSession.HomeRunPlayer1));
        }


        private void SetPlayerAvatar(string avatarPath)
        {
            playerScore.SetAvatar(avatarPath);
            playerScore.SetUsername(GameData.CurrentUser.Name);
        }


        private void SetOpponentAvatar(string avatarPath)
        {
            opponentScore.SetAvatar(avatarPath);
            opponentScore.SetValue(GameData.Team2.TeamID, GameData.Team2.TeamName);
        }


        private void SetResultsScore(object obj)
        {
            playerScore.SetScore(result.TotalScorePlayer1);
            playerScore.SetUsername(GameData.CurrentUser.Name);
            
            opponentScore.SetScore(result.TotalScorePlayer2);
            opponentScore.SetValue(GameData.Team2.TeamID, GameData.Team2.TeamName);

            homeRuns.homeRunsTitle.soloText = result.IsVictory ? "HOME RUNS HIT" : "HOME RUNS SURRENDERED";
            // Reads the per-opponent value that SetData has already raised.
            homeRuns.homeRunsValue.soloText = String.Format("{0:n0}", GameContext.Instance.SeasonStats[(int) GameData.EParticipants.PLAYER1].ProMode_HomeRunStats[result.Homerun_StreakOpponentTeamId]);

            bestScore.recordTitle.soloText = "BEST SCORE";
            bestScore.recordValue.soloText = String.Format("{0:n0}", GameData.AllTimeStats.HomeRunPlayer1);

            topStreak.streakTitle.soloText = "TOP STREAK";
            // Per-opponent top streak, also raised earlier in SetData.
            topStreak.streakValue.soloText = String.Format("{0:n0}", GameContext.Instance.SeasonStats[(int) GameData.EParticipants.PLAYER1].ProMode_HomeRunTopStreakStats[result.Homerun_StreakOpponentTeamId]);
        }


        private void SetRankingPositions(object obj)
        {
            UserInterface.HomeRunsRankingData rankData = new HomeRunsRankingData();

            // Rank of the "player" entry in the home-run group. showRankChange is false, so
            // Ranking shows its static frame.
            rankData.rank = Service.Get<LeaderBoardManager>().GetLeaderGroup(GameConstants.GROUP_HOME_RUN).GetRank("player");
            rankData.showRankChange = false;

            ranking.SetData(rankData);
        }


        private void CheckForRanking(MovieClip movie)
        {
            // Each call re-adds SetHighScore on winAnimation for the win or lose result label.
            movie.removeMovieEventListener(SHOW_RANKING_ANIM, CheckForRanking);

            winAnimation.addMovieEventListener((result.IsVictory ? "show_result_win_anim" : "show_result_lose_anim"), SetHighScore);
        }


        /// <summary>
        /// Jumps every panel to its end state.
        /// </summary>
        private void CompleteAnimation()
        {
            resultsTitle.gotoAndStop("results");

            // The frame check avoids jumping when homeRuns is already on "show_homerun".
            if(homeRuns.currentFrame != homeRuns.frameLabels["show_homerun"].frame)
                homeRuns.gotoAndStop("show_homerun");

            // On a win, the win clip plays "final" and the lose clip "flash"; on a loss, the two
            // are swapped.
            winAnimation.gotoAndPlay((result.IsVictory ? "final" : "flash"));
            loseAnimation.gotoAndPlay((result.IsVictory ? "flash" : "final"));

            SetHighScore(null);
            
            MovieClip confetti = resultsTitle.GetChildByName<MovieClip>("I_confetti");
            // Confetti shows only when player 1 scores strictly more; a tie shows none.
            AnimationHelper.SetActive(confetti, result.TotalScorePlayer1 > result.TotalScorePlayer2);
        }
    }
}
