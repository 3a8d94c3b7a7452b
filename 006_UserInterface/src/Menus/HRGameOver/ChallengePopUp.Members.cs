namespace UserInterface.Menus.HRGameOver
{
    partial class ChallengePopUp
    {
        private global::UnityEngine.Vector3 popupScale = new global::UnityEngine.Vector3(1, 1, 1);

        /// <summary>Takes the popup back off the screen (its Hide does not call the base): disabled and hidden.</summary>
        public void Back()
        {
            base.Hide();
            Visible = false;
        }

        /// <summary>Whether the popup's own clip takes touches (off while it is shown: a stage tap closes it).</summary>
        public bool interactive
        {
            get { return TouchEnabled; }
            set { TouchEnabled = value; }
        }

        /// <summary>The popup's scale (x and y go to the clip).</summary>
        public global::UnityEngine.Vector3 scale
        {
            get { return popupScale; }
            set { popupScale = value; ScaleX = value.x; ScaleY = value.y; }
        }
    }
}
