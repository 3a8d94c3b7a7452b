/*
 * Adds to the partial SubMenuButton its animation labels, a check on the new-content marker, and a
 * labelled animation play that does nothing when the instance is not a MovieClip.
 */
namespace UserInterface.Menus.Main
{
    partial class SubMenuButton
    {
        public string ANIMATION { get; set; } = "animation";

        /// <summary>
        /// READY_ANIMATION is static, so assigning it changes the label for every SubMenuButton,
        /// while ANIMATION and SELECTED_ANIMATION are set per instance.
        /// </summary>
        public static string READY_ANIMATION { get; set; } = "ready";

        public string SELECTED_ANIMATION { get; set; } = "selected";

        /// <summary>Whether the new-content marker shows (SetNewMarker sets it).</summary>
        public bool IsNewMarkerVisible()
        {
            return newMarker.Visible;
        }

        public void PlayAnimation(string label)
        {
            (this as object as Ixtarex.Engine.UI.Flash.Display.MovieClip)?.GotoAndPlay(label);
        }
    }
}
