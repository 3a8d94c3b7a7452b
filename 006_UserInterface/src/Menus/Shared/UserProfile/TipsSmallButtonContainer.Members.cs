/*
 * Exposes a cFlashUtils holder, null until set. Its SetDispatchMethod takes the container, a
 * string, an Action<MovieClip> and a bool, and its empty body never invokes that action.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Menus.Shared.UserProfile
{
    partial class TipsSmallButtonContainer
    {
        public TipsSmallButtonContainer.CFlashUtilsData cFlashUtils { get; set; }

        public class CFlashUtilsData
        {
            public void SetDispatchMethod(TipsSmallButtonContainer value0, string value1, Action<MovieClip> completeHideAnimation, bool value3)
            {
            }
        }
    }
}
