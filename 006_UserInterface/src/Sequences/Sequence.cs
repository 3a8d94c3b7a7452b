/*
 * Holds one settable static float, MenuIdleBlendTime, shared by the whole process.
 */
namespace UserInterface.Sequences
{
    public class Sequence
    {
        public static float MenuIdleBlendTime { get; set; }
    }
}
