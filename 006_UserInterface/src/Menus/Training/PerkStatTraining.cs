using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Training
{
    /// <summary>A stat row of the perk panel: its name label (a tap on the row keeps the perk data open).</summary>
    public class PerkStatTraining : MovieClip
    {
        public NameClip name_txt { get; } = new NameClip();

        public class NameClip
        {
            public Label name_txt { get; } = new Label();
        }

        public class Label
        {
            public string text { get; set; }
        }
    }
}
