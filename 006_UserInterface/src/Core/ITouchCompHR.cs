using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Core
{
    public interface ITouchCompHR
    {
        /// <summary>A tap on the home-run screens.</summary>
        event EventHandler<TouchEventArgs> OnTap;
    }
}
