/*
 * Invokes a reflected method when clicked. Confirmation is required once the row is on the stage.
 * The click handler is attached on arrival and removed on departure; it calls the method item on
 * its Target, then installs StopPropagation as the touch's Begin callback.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;

namespace Ixtarex.Casper.Reflection.Controls
{
    class MethodControlButton : ControlButton
    {
        private readonly ReflectionData.MethodItem _methodItem;
        private readonly DisplayList<DisplayObject> _list;
        private readonly bool _controlCompatible;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            base.OnAddedToStage(sender, e);
            // Setting this also turns TriggerChanged off for the row.
            RequiresConfirmation = true;
            Clicked += InvokeMethod;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnRemovedFromStage(object sender, EventArgs e)
        {
            base.OnRemovedFromStage(sender, e);
            Clicked -= InvokeMethod;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InvokeMethod(object sender, TouchEventArgs touchevent)
        {
            // The method item is called with its own Target as the argument.
            _methodItem.Invoke(_methodItem.Target);
            touchevent.Begin = StopPropagation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StopPropagation(object sender, TouchEventArgs e)
        {
            e.Begin = null;
        }
    }
}
