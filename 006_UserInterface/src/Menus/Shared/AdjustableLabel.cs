/*
 * Fits a label's text field to a set width on one line, scaling the field's height to match, then
 * hands it to cAdjuster.ConstrainBoth.
 */
using Ixtarex.Casper;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared
{
    public partial class AdjustableLabel : GenericLabel
    {
        
        public override float Width
        {
            set
            {
                // Without a bound text field the width setter does nothing.
                if(tf == null) return;

                tf.x = 0f;
                tf.y = 0f;
                tf.width = value;
                // Copying the horizontal scale, which the width change sets, to the vertical keeps
                // the text's proportions.
                tf.scaleY = tf.scaleX;
                tf.wordWrap = false;
                tf.autoSize = false;

                cAdjuster.ConstrainBoth(tf);
            }
        }
    }
}
