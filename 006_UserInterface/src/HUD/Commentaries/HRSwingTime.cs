/*
 * Offers a timing part built from one untyped value. SetIndicator takes a total time and a
 * countdown time, Pause takes a flag, and Hide, Resize and Dispose take no arguments.
 * availableTime and isPaused are separate settable properties, starting at 0 and false.
 */
namespace UserInterface.HUD.Commentaries
{
    public class HRSwingTime
    {
        public HRSwingTime(object value0)
        {
        }

        public void Dispose()
        {
        }

        public void Hide()
        {
        }

        public void Pause(bool isPaused)
        {
        }

        public void SetIndicator(int totalTime, int countdownTime)
        {
        }

        public int availableTime { get; set; }

        public bool isPaused { get; set; }

        /// <summary>Lays the part out again for the stage's size.</summary>
        public void Resize()
        {
        }
    }
}
