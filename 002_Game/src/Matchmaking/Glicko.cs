/*
 * Updates player ratings and rating deviations with Glicko-style formulas from recorded matches. A
 * Glicko instance computes q, q² and the deviation growth constant c in its constructor. The
 * static UpdateStats builds a g value and an expected score for each opponent, passes them through
 * the Helpers to get d², the reduced deviation and the new rating, and then applies a deviation
 * floor. Higher-level methods turn each team into an averaged rating with FuseTeamStats and decide
 * how a player's history becomes a list of opponents. The static deviation and MaxDiffRating
 * fields are shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Matchmaking
{
    public class Glicko
    {
        /// <summary>
        /// Lower and upper bounds that setDeviationInInterval clamps team deviations to.
        /// MinDeviation is also the floor used by Player's parameterless update. These are public,
        /// static and mutable, so changing one affects every instance.
        /// </summary>
        public static float MinDeviation = 100.0f;
        public static float MaxDeviation = 150.0f;
        /// <summary>
        /// Largest rating gap that setEnemyRatingInInterval allows between a team and its opponent
        /// in the second estimate of UpdatePlayerSameDeltaForEveryTeammate.
        /// </summary>
        public static float MaxDiffRating = 200.0f;
        /// <summary>
        /// Ceiling for NewRD. Generate_C solves for c so that a player with a typical deviation
        /// drifts back up to this value after the given time.
        /// </summary>
        public static float DefaultDeviation = 350.0f;
        /// <summary>
        /// Rating-scale divisor in the expected-score exponent; it is also passed to Generate_Q, so
        /// q becomes ln(10)/400 ≈ 0.0057565.
        /// </summary>
        float shouldBe400 = 400.0f;
        float pi2 = (float)(Math.PI * Math.PI);

        /// <summary>
        /// Pieces of a single rating update. Callers pass in precomputed q² and π² so these are
        /// computed once per update.
        /// </summary>
        public static class Helpers
        {
        

            // 3.4
            public static float Compute_d2(float q2, float[] gRD, float[] E)
            {
                float sum = 0;
                for (int i = 0; i < gRD.Length; i++)
                {
                    float gRD_squared = gRD[i] * gRD[i];
                    float E_i = E[i];
                    // Adds each game's information term g²·E·(1−E); for example, g = 0.9531 and E
                    // = 0.634 give 0.9084 × 0.232 ≈ 0.2108.
                    sum += gRD_squared * E_i * (1 - E_i);
                }

                // With no games the sum is 0, and float division gives +Infinity.
                // Compute_RD2m1_d2m1_m1 then treats 1/∞ as 0, so RD² comes back unchanged.
                float d2 = 1 / (q2 * sum);
                return d2;
            }

            // 3.5
            public static float Compute_gRD(float RD2, float q2, float pi2)
            {
                // g lowers an opponent's weight as their deviation grows: with q² ≈ 3.314e-5, RD =
                // 100 gives g ≈ 0.953 and RD = 350 gives g ≈ 0.669. RD2 is already squared;
                // ExpectedOutcome passes a sum of two squared deviations here.
                return 1.0f / (float)Math.Sqrt(1.0f + (3.0f * q2 * RD2 / pi2));
            }

            // 3.6
            public static float Compute_E(float gRD, float playersR, float enemyR, float shouldBe400 = 400.0f)
            {
                // Expected score of the player against one opponent, 0.5 when the ratings are
                // equal. For example, with g = 0.9531 and ratings 1500 vs 1400, 10^(−0.2383) ≈
                // 0.578, so E ≈ 0.634.
                return 1.0f / (1.0f + (float)Math.Pow(10, -gRD * (playersR - enemyR) / shouldBe400));
            }

            // 3.7
            public static float Compute_new_RD(float RD2m1_d2m1_m1)
            {
                // The argument is already the new RD², so only the square root remains.
                return (float)Math.Sqrt(RD2m1_d2m1_m1);
            }


            // 3.8
            public static float Compute_RD2m1_d2m1_m1(float RD2, float d2)
            {
                // Combines the prior RD² and d² as inverse variances. Since 1/d2 ≥ 0 the result
                // never exceeds RD2, so an update can only shrink the deviation. Example: RD2 =
                // 40000 and d2 ≈ 143173 give ≈ 31265, which is RD ≈ 176.8.
                return 1.0f / (1.0f / RD2 + 1.0f / d2);
            }

            // 3.9
            public static float Compute_newRating(float r, float RD2m1_d2m1_m1, float q, float[] gRD, float[] E, List<MatchResult> matchResult)
            {
                // Scores are read from the player's side: 1 for Team1Win, 0.5 for a draw, 0 for
                // Team2Win.
                float[] s = matchResultToFloatArray(matchResult);
                float sum = 0;

                // Loops over matchResult.Count, so gRD and E must have at least that many entries,
                // aligned by index with the results.
                for (int i = 0; i < matchResult.Count; i++)
                {
                    sum += gRD[i] * (s[i] - E[i]);
                }

                // Computes r' = r + q·RD'²·Σ g(s−E). Continuing the example, 0.0057565 × 31265 ≈
                // 180, and a win adds 0.9531 × (1 − 0.634) ≈ 0.349 to the sum, so 1500 becomes
                // about 1563.
                float newR = r + q * RD2m1_d2m1_m1 * sum;
                return newR;
            }

            private static float[] matchResultToFloatArray(List<MatchResult> matchResult)
            {
                float[] s = new float[matchResult.Count];

                for (int i = 0; i < matchResult.Count; i++)
                {
                    // A value that matches none of the cases leaves its slot at 0, the same score
                    // as a loss.
                    switch (matchResult[i])
                    {
                        case MatchResult.Team1Win: s[i] = 1; break;
                        case MatchResult.Team2Win: s[i] = 0; break;
                        case MatchResult.Draw: s[i] = 0.5f; break;
                    }
                }
                return s;
            }
        }

        /// <summary>
        /// Deviation growth constant used by the instance NewRD, fixed at construction.
        /// </summary>
        float c;
        /// <summary>
        /// q = ln(10)/shouldBe400 and its square, computed once in the constructor and used by the
        /// instance overloads.
        /// </summary>
        float q, q2;

        /// <summary>
        /// Defaults: a typical deviation of 50 reaches 350 after 1825 time units, which gives c ≈
        /// 8.11.
        /// </summary>
        public Glicko()
            : this(50f, 1825f)
            {

            }

        public Glicko(float RD_forTypicalPlayer, float deltaTimeToReachDefaultDeviation)
        {
            // shouldBe400 is a field initializer, so it is already set when the constructor body
            // runs; with the default, q ≈ 0.0057565.
            q = Generate_Q(shouldBe400);
            q2 = q * q;
            c = Generate_C(RD_forTypicalPlayer, deltaTimeToReachDefaultDeviation);
        }

        // former 2.1*
        public static float NewRD(float RD_old, float c, float deltaTime)
        {
            // The deviation grows with elapsed time and is capped at DefaultDeviation. With c ≈
            // 8.11, RD_old = 50 and deltaTime = 1825 give sqrt(2500 + 120000) = 350.
            float newRD = Math.Min(DefaultDeviation, (float)Math.Sqrt(RD_old * RD_old + c * c * deltaTime));
            return newRD;
        }

        public float NewRD(float RD_old, float deltaTime)
        {
            return NewRD(RD_old, c, deltaTime);
        }

        // 3.1
        public static float Generate_C(float RD_forTypicalPlayer, float deltaTimeToReachDefaultDeviation)
        {
            // Solves NewRD's growth for c: (350² − RD_typ²)/t, for example (122500 − 2500)/1825 ≈
            // 65.75, so c ≈ 8.11. A typical deviation above DefaultDeviation makes the root's
            // argument negative and the result NaN.
            float c = (float)Math.Sqrt((DefaultDeviation * DefaultDeviation - RD_forTypicalPlayer * RD_forTypicalPlayer) / deltaTimeToReachDefaultDeviation);
            return c;
        }


        // 3.2
        public static float Generate_Q(float choose350or400 = 400.0f)
        {
            // ln(10)/400 ≈ 0.0057565. It converts base-10 rating differences into natural-log
            // units for g and the rating step.
            return (float)Math.Log(10.0) / (choose350or400);
        }

        // 3.3
        public static void UpdateStats(float playersR, float playersRD, float q, List<float> enemyRating, List<float> enemyDeviation,
                                      List<MatchResult> matchResults, float minDeviation, out float playersR_new, out float playersRD_new, float shouldBe400 = 400.0f)
        {
            // Recomputed here because this overload is static; the instance overloads pass q but
            // not q².
            float q2 = q * q;
            float pi2 = (float)(Math.PI * Math.PI);

            // The game count comes from enemyRating. enemyDeviation must have at least this many
            // entries and matchResults exactly this many, aligned by index.
            int numberOfGames = enemyRating.Count;
            float[] gRD = new float[numberOfGames];
            float[] E = new float[numberOfGames];

            for (int i = 0; i < numberOfGames; i++)
            {
                float RD2_j = enemyDeviation[i] * enemyDeviation[i];
                float gRD_i = Helpers.Compute_gRD(RD2_j, q2, pi2);
                float r_j = enemyRating[i];
                gRD[i] = gRD_i;
                E[i] = Helpers.Compute_E(gRD_i, playersR, r_j, shouldBe400);
            }

            float playersRD2 = playersRD * playersRD;
            // Every game goes into one d², so the lists are treated as a single rating period, not
            // as a series of sequential updates.
            float d2 = Helpers.Compute_d2(q2, gRD, E);
            float RD2m1_d2m1_m1 = Helpers.Compute_RD2m1_d2m1_m1(playersRD2, d2);

            playersR_new = Helpers.Compute_newRating(playersR, RD2m1_d2m1_m1, q, gRD, E, matchResults);
            playersRD_new = Helpers.Compute_new_RD(RD2m1_d2m1_m1);

            // A negative minDeviation disables the floor; otherwise, for example, a computed RD of
            // 80 with minDeviation 100 becomes 100.
            if (minDeviation >= 0 && playersRD_new < minDeviation)
            {
                playersRD_new = minDeviation;
            }
        }

        /// <summary>
        /// Wraps one opponent and one result into single-element lists. Callers may pass a player's
        /// own fields both as inputs and as ref outputs, because the inputs are copied by value
        /// before any output is written.
        /// </summary>
        public void UpdateStats(float playersR, float playersRD, float enemyRating, float enemyDeviation,
                                MatchResult matchResults, float minDeviation, ref float playersR_new, ref float playersRD_new)
        {
            var ratingList = new List<float>(1);
            ratingList.Add(enemyRating);
            var deviationList = new List<float>(1);
            deviationList.Add(enemyDeviation);
            var matchResultsList = new List<MatchResult>(1);
            matchResultsList.Add(matchResults);

            UpdateStats(playersR, playersRD, ratingList, deviationList, matchResultsList, minDeviation, ref playersR_new, ref playersRD_new);
        }

        public void UpdateStats(float playersR, float playersRD, List<float> enemyRating, List<float> enemyDeviation,
                                      List<MatchResult> matchResults, float minDeviation, ref float playersR_new, ref float playersRD_new)
        {
            // Forwards the instance's q and shouldBe400; the ref outputs become the static
            // overload's out arguments.
            UpdateStats(playersR, playersRD, q, enemyRating, enemyDeviation, matchResults, minDeviation, out playersR_new, out playersRD_new, shouldBe400);

        }

        // 3.10
        /// <summary>
        /// return estimation of the probability for player i to win the match against player j.
        /// </summary>
        /// <param name="Ri">Raiting player i</param>
        /// <param name="RDi">Rating Deviation</param>
        /// <param name="Rj">Raiting player j</param>
        /// <param name="RDj">Rating Deviation</param>
        /// <returns></returns>
        public static float ExpectedOutcome(float Ri, float RDi, float Rj, float RDj, float q2, float pi2, float shouldBe400 = 400.0f)
        {
            // Unlike Compute_E, the uncertainty of both players enters g through RDi² + RDj². For
            // example, two deviations of 100 and a 100-point lead give g ≈ 0.912 and E ≈ 0.628.
            float RDi2 = RDi * RDi;
            float RDj2 = RDj * RDj;

            float g_temp = Helpers.Compute_gRD(RDi2 + RDj2, q2, pi2);
            float power = (float)Math.Pow(10, (-g_temp * (Ri - Rj) / shouldBe400));
            float E = 1.0f / (1.0f + power);

            return E;
        }

        public float ExpectedOutcome(float Ri, float RDi, float Rj, float RDj)
        {
            // Uses the constructor's q² and the π² field.
            return ExpectedOutcome(Ri, RDi, Rj, RDj, q2, pi2, shouldBe400);
        }

        /// <summary>
        /// Plain averages of R and RD over the non-null entries; deviations are averaged linearly,
        /// not through their squares. Returns false with both outputs at 0 when there is no
        /// non-null entry, including for an empty list.
        /// </summary>
        public static bool FuseTeamStats(List<PlayerInstantSummary> players, out float R, out float RD)
        {
            bool success = false;
            R = 0;
            RD = 0;

            int nbPlayers = 0;
            for (int i = 0; i < players.Count; i++)
            {
                if (players[i] != null)
                {
                    R += players[i].R;
                    RD += players[i].RD;
                    nbPlayers++;
                }
            }
            if (nbPlayers != 0)
            {
                R /= nbPlayers;
                RD /= nbPlayers;
                success = true;
            }
            return success;
        }

        /// <summary>
        /// Same averaging over a live Team's current rating_estimated and deviation_estimated. A
        /// null team or a null player list gives false and zeros.
        /// </summary>
        public static bool FuseTeamStats(Team team, out float R, out float RD)
        {
            bool success = false;
            R = 0;
            RD = 0;

            int nbPlayers = 0;
            if ((team != null) && (team.players != null))
            {
                for (int i = 0; i < team.players.Count; i++)
                {
                    if (team.players[i] != null)
                    {
                        R += team.players[i].rating_estimated;
                        RD += team.players[i].deviation_estimated;
                        nbPlayers++;
                    }
                }
                if (nbPlayers != 0)
                {
                    R /= nbPlayers;
                    RD /= nbPlayers;
                    success = true;
                }
            }
            return success;
        }

        /// <summary>
        /// "Win " has a trailing space so all three labels are four characters long. Any value
        /// other than Team1Win and Team2Win maps to "Draw".
        /// </summary>
        public static string ConvertToWinLost(MatchResult m)
        {
            if (m == MatchResult.Team1Win)
                return "Win ";
            else if (m == MatchResult.Team2Win)
                return "Lose";
            else
                return "Draw";
        }

        /// <summary>
        /// Picks one of three ways of turning the player's matchHistory into a rating update. An
        /// UpdateMethod value that is not listed leaves the player unchanged.
        /// </summary>
        public void UpdatePlayerFromHistory(Player player, UpdateMethod updateMethod, float minDeviation)
        {
            float old_R = player.rating_estimated;
            float old_RD = player.deviation_estimated;
            switch (updateMethod)
            {

                case UpdateMethod.PlayerVsAverageTeam: UpdatePlayerVsAverageOpposingTeam(player, minDeviation); break;
                case UpdateMethod.PlayerVsAllIndividuals: UpdatePlayerVsAllIndividualOpponent(player, minDeviation); break;
                case UpdateMethod.SameDeltaForEveryTeammate: UpdatePlayerSameDeltaForEveryTeammate(player, minDeviation); break;
            }
        }

       /// <summary>
       /// Une petite fonction complexe mais qui, je l'espère, résoud le problème suivant : 
       /// déterminer la variation de RD et de R d'un joueur de l'équipe la plus équilibrée suite au résultat d'un match 
       /// contre une équipe la plus forte possible (selon la rgle du +-200)
       /// </summary>
       /// <param name="playersTeam"></param>
       /// <param name="enemyTeam"></param>
       /// <param name="minDeviation"></param>
       /// <param name="result"></param>
       /// <param name="playersTeam_R"></param>
       /// <param name="playersTeam_D"></param>
       /// <param name="playersTeam_R_new"></param>
       /// <param name="playersTeam_D_new"></param>
       /// <returns></returns>
        public bool UpdatePlayerSameDeltaForEveryTeammate(List<PlayerInstantSummary> playersTeam, List<PlayerInstantSummary> enemyTeam, float minDeviation, MatchResult result,
                                                          ref float playersTeam_R, ref float playersTeam_D, ref float playersTeam_R_new, ref float playersTeam_D_new)
        {
            // The outputs are zeroed first, so a false return leaves them at 0. Because the enemy
            // team is fused first, a failure there also leaves playersTeam_R at 0.
            playersTeam_R = playersTeam_R_new = 0;
            playersTeam_D = playersTeam_D_new = 0;

            float enemyTeam_R, enemyTeam_D;
            if (FuseTeamStats(enemyTeam, out enemyTeam_R, out enemyTeam_D) == false) return false;
            if (FuseTeamStats(playersTeam, out playersTeam_R, out playersTeam_D) == false) return false;

            // les deux valeurs suivantes sont les valeurs modifiées après un match.
            float playersTeam_R_new_match1 = 0;
            float playersTeam_D_new_match1 = 0;

            float playersTeam_R_new_match2 = 0;
            float playersTeam_D_new_match2 = 0;

            // Both deviations are clamped to [MinDeviation, MaxDeviation]. playersTeam_D is
            // returned clamped, so a caller's D_new − D_old delta is measured from the clamped
            // value.
            setDeviationInInterval(ref playersTeam_D);
            setDeviationInInterval(ref enemyTeam_D);

            // First estimate, against the actual enemy average.
            this.UpdateStats(playersTeam_R, playersTeam_D, enemyTeam_R, enemyTeam_D, result, minDeviation,
                             ref playersTeam_R_new_match1, ref playersTeam_D_new_match1);

            // Second estimate, with the enemy rating pulled to within MaxDiffRating. For example,
            // team 1500 vs enemy 1800 is rerun as if against 1700; when the gap is already within
            // 200, both runs are identical.
            setEnemyRatingInInterval(playersTeam_R, ref enemyTeam_R);

            this.UpdateStats(playersTeam_R, playersTeam_D, enemyTeam_R, enemyTeam_D, result, minDeviation,
                             ref playersTeam_R_new_match2, ref playersTeam_D_new_match2);

            // keep the estimation that changes the rating the least
            if (Math.Abs(playersTeam_R - playersTeam_R_new_match1) < Math.Abs(playersTeam_R - playersTeam_R_new_match2))
            {
                playersTeam_R_new = playersTeam_R_new_match1;
                playersTeam_D_new = playersTeam_D_new_match1;
            }
            else
            {
                // Ties land here, including the case where both runs were identical.
                playersTeam_R_new = playersTeam_R_new_match2;
                playersTeam_D_new = playersTeam_D_new_match2;
            }

            return true;
        }


        

        /// <summary>
        /// Clamps in place to [MinDeviation, MaxDeviation]: 350 becomes 150 and 80 becomes 100.
        /// </summary>
        private void setDeviationInInterval(ref float v)
        {
            if (v > MaxDeviation)
            {
                v = MaxDeviation;
                return;
            }
            else if (v < MinDeviation)
            {
                v = MinDeviation;
                return;
            }
        }

        /// <summary>
        /// Pulls enemyRating to within MaxDiffRating of playersRating. With a player at 1500, 1800
        /// becomes 1700 and 1250 becomes 1300; a gap of exactly 200 is left unchanged.
        /// </summary>
        private void setEnemyRatingInInterval(float playersRating, ref float enemyRating)
        {
            if (enemyRating - playersRating > MaxDiffRating)
            {
                enemyRating = playersRating + MaxDiffRating;
                return;
            }
            else if (playersRating - enemyRating > MaxDiffRating)
            {
                enemyRating = playersRating - MaxDiffRating;
                return;
            }
        }

        /// <summary>
        /// Applies one match directly to the live players of both teams, without reading
        /// matchHistory.
        /// </summary>
        public void UpdatePlayersFromEstimations(TeamPair teamPair, MatchResult matchResult, float minDeviation)
        {

            #region count nb of matchs
            // The win, loss and draw counters are updated for every listed player before the
            // fusion checks below, so they change even when the method returns early.
            if (matchResult == MatchResult.Draw)
            {
                for (int t = 0; t < teamPair.teams.Length; t++)
                {
                    foreach (var p in teamPair.teams[t].players)
                    {
                        p.numberMatchs_Draw++;
                    }
                }
            }
            else if (matchResult == MatchResult.Team1Win)
            {
                foreach (var p in teamPair.teams[0].players)
                {
                    p.numberMatchs_Win++;
                }
                foreach (var p in teamPair.teams[1].players)
                {
                    p.numberMatchs_Lost++;
                }
            }
            else
            {
                // Any result other than Draw or Team1Win counts as a win for team 2 here.
                foreach (var p in teamPair.teams[0].players)
                {
                    p.numberMatchs_Lost++;
                }
                foreach (var p in teamPair.teams[1].players)
                {
                    p.numberMatchs_Win++;
                }
            }
            #endregion

            var t1Est_R = 0f;
            var t1Est_RD = 0f;

            var t2Est_R = 0f;
            var t2Est_RD = 0f;



            var team1OpponentR = 0f;
            var team1OpponentRD = 0f;

            var team2OpponentR = 0f;
            var team2OpponentRD = 0f;


            // ************************* FUSE STATS *****************
            if (!FuseTeamStats(teamPair.teams[0], out t1Est_R, out t1Est_RD)) return;
            // Both team averages are taken before any player is updated, so team 2 is rated
            // against team 1's pre-match average whatever the update order.
            if (!FuseTeamStats(teamPair.teams[1], out t2Est_R, out t2Est_RD)) return;


            team1OpponentR = t2Est_R; 
            team1OpponentRD = t2Est_RD;
            // Each team-1 player is updated alone against the opposing team's average, using the
            // player's own rating and deviation as input.
            foreach (var p in teamPair.teams[0].players)
            {
                var previousP_R = p.rating_estimated;
                this.UpdateStats(p.rating_estimated, p.deviation_estimated, team1OpponentR, team1OpponentRD, matchResult, minDeviation,
                                 ref p.rating_estimated, ref p.deviation_estimated);
            }
            MatchResult team2Result;
            // Team 2's result is flipped so that Team1Win means a win from its own side, which is
            // how UpdateStats reads results.
            switch (matchResult)
            {
                case MatchResult.Team1Win: team2Result = MatchResult.Team2Win; break;
                case MatchResult.Team2Win: team2Result = MatchResult.Team1Win; break;
                default: team2Result = MatchResult.Draw; break;
            }
            team2OpponentR = t1Est_R; 
            team2OpponentRD = t1Est_RD;

            foreach (var p in teamPair.teams[1].players)
            {
                var previousP_R = p.rating_estimated;
                this.UpdateStats(p.rating_estimated, p.deviation_estimated, team2OpponentR, team2OpponentRD, team2Result, minDeviation,
                                 ref p.rating_estimated, ref p.deviation_estimated);
            }
        }
        
        /// <summary>
        /// Adds the team-level delta of each history match, in order, to this player's own rating
        /// and deviation. The team figures come from the snapshots stored in each MatchSummary, so
        /// earlier iterations do not change later deltas. A match whose teams cannot be fused is
        /// skipped.
        /// </summary>
        private void UpdatePlayerSameDeltaForEveryTeammate(Player player, float minDeviation)
        {
            for (int i = 0; i < player.matchHistory.Count; i++)
            {
                MatchSummary ms = player.matchHistory[i];
                // team rating and deviation before and after the match.
                float player_R_old = 0, player_D_old = 0;
                float player_R_new = 0, player_D_new = 0;

                // La fonction n'a pas pu fonctionné quand les ratings n'ont pas pu être calculés dans l'équipe.
                bool success = UpdatePlayerSameDeltaForEveryTeammate(ms.playersTeam, ms.enemyTeam, minDeviation, ms.result, ref player_R_old, ref player_D_old,
                                                                     ref player_R_new, ref player_D_new);
                if (success)
                {
                    player.rating_estimated += player_R_new - player_R_old;
                    player.deviation_estimated += player_D_new - player_D_old;
                    // The deviation delta is measured from a clamped team deviation and can be
                    // negative, so the result is floored at minDeviation.
                    if (player.deviation_estimated <= minDeviation)
                        player.deviation_estimated = minDeviation;
                }
            }
        }

        /// <summary>
        /// Reduces each history match's enemy team to its average and updates the player once, with
        /// all matches as a single period. Matches whose enemy team has no non-null entry are
        /// dropped; if none remain, rating and deviation stay as they were apart from the
        /// minDeviation floor.
        /// </summary>
        private void UpdatePlayerVsAverageOpposingTeam(Player player, float minDeviation)
        {
            var enemyTeamsAverageR = new List<float>(player.matchHistory.Count);
            var enemyTeamsAverageRD = new List<float>(player.matchHistory.Count);
            var matchResults = new List<MatchResult>(player.matchHistory.Count);

            for (int i = 0; i < player.matchHistory.Count; i++)
            {
                MatchSummary ms = player.matchHistory[i];
                float enemyTeam_R_average;
                float enemyTeam_RD_average;
                bool isOk = FuseTeamStats(ms.enemyTeam, out enemyTeam_R_average, out enemyTeam_RD_average);
                if (isOk)
                {
                    enemyTeamsAverageR.Add(enemyTeam_R_average);
                    enemyTeamsAverageRD.Add(enemyTeam_RD_average);
                    matchResults.Add(ms.result);
                }

            }

            this.UpdateStats(player.rating_estimated, player.deviation_estimated,
                             enemyTeamsAverageR, enemyTeamsAverageRD, matchResults, minDeviation,
                             ref player.rating_estimated, ref player.deviation_estimated);
        }

        /// <summary>
        /// Treats every enemy player of every history match as a separate game with that match's
        /// result. For example, three matches against five-player teams become 15 games in one
        /// period.
        /// </summary>
        private void UpdatePlayerVsAllIndividualOpponent(Player player, float minDeviation)
        {
            // The total is counted first only to size the lists.
            int individualNbOpposingPlayers = 0;
            for (int i = 0; i < player.matchHistory.Count; i++)
            {
                individualNbOpposingPlayers += player.matchHistory[i].enemyTeam.Count;
            }

            var enemiesR = new List<float>(individualNbOpposingPlayers);
            var enemiesRD = new List<float>(individualNbOpposingPlayers);
            var matchResults = new List<MatchResult>(individualNbOpposingPlayers);

            for (int matchIndex = 0; matchIndex < player.matchHistory.Count; matchIndex++)
            {
                MatchSummary ms = player.matchHistory[matchIndex];
                for (int enemyPlayerIndex = 0; enemyPlayerIndex < ms.enemyTeam.Count; enemyPlayerIndex++)
                {
                    matchResults.Add(ms.result);
                    enemiesR.Add(ms.enemyTeam[enemyPlayerIndex].R);
                    enemiesRD.Add(ms.enemyTeam[enemyPlayerIndex].RD);
                }
            }

            this.UpdateStats(player.rating_estimated, player.deviation_estimated, enemiesR, enemiesRD, matchResults, minDeviation,
                                   ref player.rating_estimated, ref player.deviation_estimated);
        }

    }

}
