namespace UserInterface
{
    public partial class MainBridgeComponent
    {
        /// <summary>The career's progress in its current team stage, as the game tells it (none asked: nothing won).</summary>
        public TeamStageProgress CurrentStageProgress => TeamStageProgressRequested?.Invoke() ?? default;
    }
}
