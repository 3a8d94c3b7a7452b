using Ixtarex.Engine.UI.Flash.Display;
using System;
using UserInterface.Menus.Customization;

namespace UserInterface.Menus
{
    /// <summary>
    /// Offers calls to display models for uniform data, reset, show a stats chart and a rotate
    /// hint, and a TouchTap event.
    /// </summary>
    public class Athlete3DRotatorTouchPanel
    {
        public event Action<object, TouchEventArgs> TouchTap;

        public void Display3DModels(ClubUniformCardData uniformData)
        {
        }

        public void Reset()
        {
        }

        public void ShowAthleteStatsChart(bool value0)
        {
        }

        /// <summary>
        /// The two-flag overload also says whether the chart is for a pitcher; the one-flag form
        /// leaves that out.
        /// </summary>
        public void ShowAthleteStatsChart(bool show, bool isPitcher)
        {
        }

        public void ShowTouchMoveToRotate(bool value0)
        {
        }

        public object AthleteType { get; set; }

        /// <summary>The clip whose touches turn the model.</summary>
        public MovieClip hitArea { get; set; }
    }
}
