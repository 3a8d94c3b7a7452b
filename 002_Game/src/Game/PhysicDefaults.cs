/*
 * Holds settable default vertical bounds, 500 and -500, as shared static state.
 */
namespace Game
{
    public static class PhysicDefaults
    {
        public static float MaxHeight { get; set; } = 500.0f;
        public static float MinHeight { get; set; } = -500.0f;
    }
}
