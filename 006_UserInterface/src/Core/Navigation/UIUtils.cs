/*
 * Offers GetCameraZ, which takes a model id, a maximum height and an int, plus a process-wide
 * RenderScaleMultiplier.
 */
namespace UserInterface.Core.Navigation
{
    public class UIUtils
    {
        public static float GetCameraZ(int modelId, float maxHeight, int value2)
        {
            return default;
        }

        /// <summary>
        /// Starts at 1, so multiplying by it changes nothing until another value is set.
        /// </summary>
        public static float RenderScaleMultiplier { get; set; } = 1f;
    }
}
