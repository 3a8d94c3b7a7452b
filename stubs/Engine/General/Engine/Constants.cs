// Stand-in: the engine's math constants that the code names.
namespace Ixtarex.Engine
{
    public static class Constants
    {
        public const float DEGREES_IN_CIRCLE = 360f;
    }
}
