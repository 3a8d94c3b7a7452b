/*
 * Counter badge whose look follows a club. With a club, the backing clip shows and the text uses
 * full font size; with none, the backing hides and the text shrinks. Number writes digits only
 * while the object is active.
 */
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

using DB;

namespace UserInterface.HUD.Batting
{
    public partial class HudAthleteInfoCounter : MovieClip
    {
        public MovieClip counterBack;
        public Textfield tfCounter;

        /// <summary>
        /// Zero means the default font size has not been read yet; the first Club assignment caches
        /// it.
        /// </summary>
        private int m_counterFontSize = 0;

        public Club.ID Club
        {
            set
            {
                if (m_counterFontSize == 0)
                {
                    TextFormat textFormat = tfCounter.textField.getDefaultTextFormat();
                    m_counterFontSize = (int)textFormat.size;

                }
                if (value == DB.Club.ID.None)
                {
                    counterBack.visible = false;
                    // 83% of the cached size, truncated, so 24 becomes 19.
                    int fontSize = (int)(m_counterFontSize * 0.83);
                    tfCounter.SetTextFormat(tfCounter.Text, null, fontSize);
                }
                else
                {
                    counterBack.visible = true;

                    tfCounter.SetTextFormat(tfCounter.Text, null, m_counterFontSize);
                    // Text height follows the backing frame: frames 1 and 3 give y 9, and frames 2
                    // and 4 give y 62. Any other frame leaves y unchanged.
                    if (counterBack.currentFrame == 1)
                    {
                        tfCounter.y = 9;
                    }
                    else if (counterBack.currentFrame == 2)
                    {
                        tfCounter.y = 62;
                    }
                    else if (counterBack.currentFrame == 3)
                    {
                        tfCounter.y = 9;
                    }
                    else if (counterBack.currentFrame == 4)
                    {
                        tfCounter.y = 62;
                    }
                }


            }
        }

        public int Number
        {
            set
            {
                // A value set while inactive is dropped, not kept for later.
                if (isActiveAndEnabled)
                {
                    tfCounter.SetText(DetailedScreen.DigitNr((int)value), string.Empty);
                }
            }
        }
    }
}
