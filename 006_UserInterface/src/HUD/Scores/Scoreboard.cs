/*
 * Declares a scoreboard MovieClip with the same indicator dots, inning indicators, innings field,
 * and per-side logo and score fields as Jumbotron. It adds per-side name fields and three label
 * Textfields, and a parameterless SetLanguage sits next to those labels. Unlike Jumbotron, its
 * count and status setters take object instead of int or bool. A nullable bool records the last
 * shown state, next to a write-only Show property.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using System.Collections.Generic;

namespace UserInterface.HUD.Scores
{
    public class Scoreboard : MovieClip
    {
        public ScoreboardInningsIndicator topInningIndicator;

        public ScoreboardInningsIndicator bottomInningIndicator;

        public MovieClip awayTeamNameBackground;

        public MovieClip homeTeamNameBackground;

        public ScoreboardGreenDot ball1;

        public ScoreboardGreenDot ball2;

        public ScoreboardGreenDot ball3;

        public ScoreboardYellowDot strike1;

        public ScoreboardYellowDot strike2;

        public ScoreboardRedDot out1;

        public ScoreboardRedDot out2;

        public Textfield innings;

        public MovieClip awayLogo;

        public Textfield awayName;

        public Textfield awayScore;

        public MovieClip homeLogo;

        public Textfield homeName;

        public Textfield homeScore;

        public Textfield txtBall;

        public Textfield txtStrike;

        public Textfield txtOut;

        private List<ScoreboardElement> BallLights;

        private List<ScoreboardElement> StrikeLights;

        private List<ScoreboardElement> OutLights;

        private bool isTopInning;

        /// <summary>
        /// A nullable bool has three states: it is null until assigned, then true or false.
        /// </summary>
        private bool? lastShownState;

        public void SetLanguage()
        {
        }

        /// <summary>
        /// Write-only because there is no getter.
        /// </summary>
        public bool Show
        {
            set
            {
            }
        }

        /// <summary>
        /// Typed as object, so any boxed value or null can be passed, while Jumbotron's
        /// SetHomeScore takes an int.
        /// </summary>
        public void SetHomeScore(object data)
        {
        }

        public void SetAwayScore(object data)
        {
        }

        public void SetInningsCount(object data)
        {
        }

        public void SetInningsStatus(object data)
        {
        }

        public void SetBalls(object data)
        {
        }

        public void SetStrikes(object data)
        {
        }

        public void SetOuts(object data)
        {
        }

        public void SetFixedData(object obj)
        {
        }

        public void SetAvatar(bool isHomeAvatar, string avatarPath)
        {
        }

        public void SetData(object obj)
        {
        }

        /// <summary>
        /// Has the same signature as Jumbotron.EnableLights, but the two are separate private
        /// methods on unrelated classes.
        /// </summary>
        private void EnableLights(List<ScoreboardElement> lights, int lightsOn, ScoreLightStatus status)
        {
        }
    }
}
