/*
 * Declares a scoreboard MovieClip with three ball, two strike and two out indicator dots, top and
 * bottom inning indicators, an innings Textfield, and logo and score fields for each side. Three
 * private lists of the base ScoreboardElement type group the indicators by kind. EnableLights
 * takes one list, an int and a ScoreLightStatus, a signature that fits any of the three lists. An
 * event hands a BitmapData to its handlers, and a private BitmapData with two Bitmaps sits next to
 * it.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using System;
using System.Collections.Generic;

namespace UserInterface.HUD.Scores
{
    public class Jumbotron : MovieClip
    {
        /// <summary>
        /// Nested in Jumbotron, so it is a separate type from HRJumbotron's delegate of the same
        /// name even though the two signatures match.
        /// </summary>
        public delegate void GameScoreboardUpdatedDelegate(BitmapData bitmapData);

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

        public Textfield awayScore;

        public MovieClip homeLogo;

        public Textfield homeScore;
        
        /// <summary>
        /// The list is typed to the base ScoreboardElement, so it can hold the ScoreboardGreenDot
        /// fields.
        /// </summary>
        private List<ScoreboardElement> BallLights;

        /// <summary>
        /// Base-typed like BallLights, so it can hold the two ScoreboardYellowDot fields.
        /// </summary>
        private List<ScoreboardElement> StrikeLights;

        /// <summary>
        /// Base-typed like BallLights, so it can hold the two ScoreboardRedDot fields.
        /// </summary>
        private List<ScoreboardElement> OutLights;

        private bool isTopInning;

        private BitmapData bitmapData;

        private Bitmap homeBitmap;

        private Bitmap awayBitmap;

        public event GameScoreboardUpdatedDelegate GameScoreboardUpdated;

        public void SetHomeScore(int data)
        {
        }

        public void SetAwayScore(int data)
        {
        }

        public void SetInningsCount(int data)
        {
        }

        public override void Dispose()
        {
        }

        /// <summary>
        /// Takes a bool, whereas the Scoreboard counterpart takes an object.
        /// </summary>
        public void SetInningsStatus(bool data)
        {
        }

        public void SetBalls(int data)
        {
        }

        public void SetStrikes(int data)
        {
        }

        public void SetOuts(int data)
        {
        }

        public void SetFixedData(object obj)
        {
        }

        public void SetData(object obj)
        {
        }

        public void SetAvatar(bool isHomeAvatar, string avatarPath)
        {
        }

        public void UpdateJumbotronInStadium()
        {
        }

        /// <summary>
        /// The parameter types let this one method take the ball, strike or out list together with
        /// a count and a ScoreLightStatus.
        /// </summary>
        private void EnableLights(List<ScoreboardElement> lights, int lightsOn, ScoreLightStatus status)
        {
        }

        private void OnAddedToStage(object sender, EventArgs e)
        {
        }
    }
}
