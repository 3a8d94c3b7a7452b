/*
 * Declares a partial MovieClip with logo clips and score text fields for the home and away sides,
 * a private BitmapData and two Bitmaps, and an event that passes a BitmapData to its handlers. Its
 * scores arrive either as ints through the per-side setters and UpdateJumbotronFinal, or as
 * untyped objects through SetData and SetFixedData.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using System;

namespace UserInterface.HUD.Scores
{
    public partial class HRJumbotron : MovieClip
    {
        /// <summary>
        /// Handlers receive a BitmapData, the same type as the private bitmapData field.
        /// </summary>
        public delegate void GameScoreboardUpdatedDelegate(BitmapData bitmapData);

        public MovieClip awayLogo;

        public Textfield awayScore;

        public MovieClip homeLogo;

        public Textfield homeScore;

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

        public override void Dispose()
        {
        }

        public void SetFixedData(object obj)
        {
        }

        public void SetData(object obj)
        {
        }

        /// <summary>
        /// Takes both scores together as ints, while SetData and SetFixedData accept an untyped
        /// object.
        /// </summary>
        public void UpdateJumbotronFinal(int homescore, int awayscore)
        {
        }

        public void SetAvatar(bool isHomeAvatar, string avatarPath)
        {
        }

        public void UpdateJumbotronInStadium()
        {
        }

        private void OnAddedToStage(object sender, EventArgs e)
        {
        }
    }
}
