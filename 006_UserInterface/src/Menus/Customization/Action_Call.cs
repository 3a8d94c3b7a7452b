using System;

namespace UserInterface.Menus.Customization
{
    public class Action_Call
    {
        public Action_Call(Action<object> changeToScrollingListUp, object value1)
        {
        }
    }
}
