namespace UserInterface.Menus.Shared.Rooms
{
    partial class StatsStarsBase
    {
        public void SetCustomDetailedPanelStars(int value0, bool value1)
        {
        }

        /// <summary>Shows current of max stars, counted in half stars like SetData.</summary>
        public void SetStars(int current, int max)
        {
            SetData(current, max);
        }

        /// <summary>
        /// Shows how far progress has come from min to max as whole stars out of five (max at or below min: none).
        /// </summary>
        public void SetProgress(int progress, int min, int max)
        {
            int stars = max > min ? System.Math.Clamp((progress - min) * 5 / (max - min), 0, 5) : 0;
            SetData(stars * 2, 10);
        }

        /// <summary>Shows current of max stars (half stars), animated or not.</summary>
        public void SetData(int currentStars, int maxStars, bool animate)
        {
            SetDataAndAnimate(currentStars, maxStars, animate);
        }

        public void SetState(string value0)
        {
        }
    }
}
