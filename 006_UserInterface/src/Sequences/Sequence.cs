namespace UserInterface.Sequences
{
    public class Sequence
    {
        public static object MenuIdleBlendTime { get; set; }
    }
}
