namespace UserInterface.HUD
{
    /// <summary>A widget's placement inputs (BBRstartBattlers): its width, the layout scale, its anchoring, and whether it runs leftwards.</summary>
    public class WPos
    {
        public object HorizontalStrategy { get; set; }

        public bool Invert { get; set; }

        public object UIScale { get; set; }

        public object XPosition { get; set; }
    }
}
