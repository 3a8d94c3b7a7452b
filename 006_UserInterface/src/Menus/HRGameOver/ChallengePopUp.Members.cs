namespace UserInterface.Menus.HRGameOver
{
    partial class ChallengePopUp
    {
        public void Back()
        {
        }

        public bool interactive { get; set; }

        public object scale { get; set; }
    }
}
