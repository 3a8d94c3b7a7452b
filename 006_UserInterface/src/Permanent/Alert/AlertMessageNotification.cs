/*
 * Alert subtype of AlertMessage with a public message MovieClip and a private messageText
 * Textfield. Its overridden Data property takes an AlertMessageData and can only be assigned.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Tools;

namespace UserInterface.Permanent.Alert
{
    public class AlertMessageNotification : AlertMessage
    {
        public MovieClip message;
        private Textfield messageText;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AlertMessageNotification()
        {
        }

        public override AlertMessageData Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }
    }
}
