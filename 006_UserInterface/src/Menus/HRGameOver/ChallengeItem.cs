/*
 * A tab button for one challenge entry that holds the entry's text fields and clips and forwards
 * selection to subscribers of ItemSelected.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.HRGameOver
{
    public class ChallengeItem : TabAudioButton
    {
        public delegate void ItemSelectedDelegate(object obj);

        public event ItemSelectedDelegate ItemSelected;

        public Textfield  playerName;
        public Textfield  rank;
        public Textfield  score;
        public MovieClip  frame;
        public MovieClip  sent;
        public bool Sent;

        public void SelectItem(object obj)
        {
            // With no subscribers the null-conditional call does nothing instead of throwing.
            ItemSelected?.Invoke(obj);
        }
    }
}
