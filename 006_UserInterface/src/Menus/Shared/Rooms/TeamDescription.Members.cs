/*
 * Offers two PlayFrame overloads that take a frame label; one also takes an Action<MovieClip>.
 * Both bodies are empty, so that callback is never invoked here.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Menus.Shared.Rooms
{
    partial class TeamDescription
    {
        public void PlayFrame(string hideEndFrame)
        {
        }

        public void PlayFrame(string showStartFrame, Action<MovieClip> onShown)
        {
        }
    }
}
