using System;

namespace UserInterface.Menus.Customization
{
    /// <summary>A call of a handler with a fixed argument, usable where an Action is taken.</summary>
    public class Action_Call
    {
        private readonly Action<object> handler;
        private readonly object value;

        public Action_Call(Action<object> changeToScrollingListUp, object value1)
        {
            handler = changeToScrollingListUp;
            value = value1;
        }

        public void Call()
        {
            handler?.Invoke(value);
        }

        public static implicit operator Action(Action_Call call)
        {
            return call.Call;
        }
    }
}
