namespace UserInterface.Menus.Common
{
    public class SharedSceneObject
    {
        public void DisableFusion()
        {
        }
    }
}
