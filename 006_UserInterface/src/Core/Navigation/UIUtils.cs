namespace UserInterface.Core.Navigation
{
    public class UIUtils
    {
        public static object GetCameraZ(int modelId, int maxHeight, int value2)
        {
            return default;
        }

        public static object RenderScaleMultiplier { get; set; }
    }
}
