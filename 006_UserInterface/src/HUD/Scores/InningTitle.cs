/*
 * Declares a MovieClip with one Textfield, a title setter that takes the score count, a
 * top-or-bottom flag and the current inning, and a position setter that takes a float size.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.HUD.Scores 
{
    public class InningTitle : MovieClip
    {
        public Textfield tf;

        public void SetInningsTitle(int maxScores, bool isTopInning, int currentInning)
        {
        }

        public void SetPosition(float size)
        {
        }
    }
}
