namespace UserInterface.HUD.Bases
{
    partial class MiniMapContainer
    {
        public void Hide(string value0)
        {
        }
    }
}
