namespace UserInterface.Menus.Training
{
    partial class TrainingPointsInfo
    {
        public void Hide()
        {
        }

        public void UpdateDisplay()
        {
        }

        public int Points { get; set; }

        public bool touchChildren { get; set; }

        public bool touchEnabled { get; set; }
    }
}
