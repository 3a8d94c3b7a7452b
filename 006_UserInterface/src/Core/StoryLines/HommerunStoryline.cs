namespace UserInterface.Core.StoryLines
{
    public class HommerunStoryline
    {
        public void CheckFULoaded()
        {
        }
    }
}
