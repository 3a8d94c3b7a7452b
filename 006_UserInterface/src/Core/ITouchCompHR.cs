using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Core
{
    public interface ITouchCompHR
    {
    }
}
