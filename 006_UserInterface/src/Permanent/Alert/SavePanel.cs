/*
 * Panel of Textfields in title/text pairs for device, time, wins, losses and home runs, with its
 * own accept TabButton; SetLanguage takes no arguments.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Permanent.Alert
{
    public class SavePanel : MovieClip
    {
        public Textfield deviceTitle;
        public Textfield deviceText;
        public Textfield timeTitle;
        public Textfield timeText;
        public Textfield winsTitle;
        public Textfield winsText;
        public Textfield lossesTitle;
        public Textfield lossesText;
        public Textfield homeRunTitle;
        public Textfield homeRunText;
        /// <summary>
        /// Each panel has its own accept button, so ProfileConflictPopUp's two panels carry two
        /// separate buttons.
        /// </summary>
        public TabButton acceptButton;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SavePanel()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLanguage()
        {
        }
    }
}
