namespace UserInterface.Menus.Shared.Rooms
{
    partial class AthleteStrategyOptions
    {
        public bool IsEnabled { get; set; }

        public bool MultitouchEnabled { get; set; }

        /// <summary>The clip's tap in the handler form this menu subscribes with (same target and method, so a
        /// new handler of the same method unsubscribes).</summary>
        public new event GenericEventHandler<Ixtarex.Engine.UI.Flash.Display.TouchEventArgs> TouchTap
        {
            add { base.TouchTap += (Ixtarex.Engine.UI.Flash.Display.TouchEventHandler)System.Delegate.CreateDelegate(typeof(Ixtarex.Engine.UI.Flash.Display.TouchEventHandler), value.Target, value.Method); }
            remove { base.TouchTap -= (Ixtarex.Engine.UI.Flash.Display.TouchEventHandler)System.Delegate.CreateDelegate(typeof(Ixtarex.Engine.UI.Flash.Display.TouchEventHandler), value.Target, value.Method); }
        }
    }
}
