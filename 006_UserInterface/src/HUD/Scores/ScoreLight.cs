/*
 * Declares a MovieClip with red, yellow, green and empty light clips and one setter that takes a
 * ScoreLightStatus.
 */
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.HUD.Scores
{
    public class ScoreLight : MovieClip
    {
        public MovieClip redLight;

        public MovieClip yellowLight;

        public MovieClip greenLight;

        public MovieClip emptyLight;

        public void SetLightStatus(ScoreLightStatus status)
        {
        }
    }
}
