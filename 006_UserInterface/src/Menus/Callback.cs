using System;

namespace UserInterface.Menus
{
    public delegate void Callback();
}
