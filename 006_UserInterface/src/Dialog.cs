/*
 * Dialog clip inside the commentary box: CommentaryBox writes the visible text through tf.SetLoc,
 * while SetText only sends the value to the game log.
 */
using Ixtarex.Casper.Asset;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface
{
    namespace HUD
    {
        namespace Commentaries
        {
            public class Dialog : MovieClip
            {
                public Textfield tf;

                private float centerline;

                public Dialog()
                {
                    
                }

                public void SetText(string value)
                {
                    GameClip.instance.Log(value);
                }
                
            }
        }
    }
}
