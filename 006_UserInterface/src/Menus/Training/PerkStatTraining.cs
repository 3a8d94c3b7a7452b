using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Training
{
    /// <summary>A stat row of the perk panel: its name label (a tap on the row keeps the perk data open).</summary>
    public class PerkStatTraining : MovieClip
    {
        public NameClip name_txt { get; } = new NameClip();

        public class NameClip
        {
            public Textfield name_txt { get; } = new Textfield();
        }
    }
}
