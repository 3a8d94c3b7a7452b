namespace UserInterface.Core.StoryLines
{
    /// <summary>The storyline now running (a HommerunStoryline in home-run story mode; none until one starts).</summary>
    public static class GameManager
    {
        public static object Instance { get; set; }
    }
}
