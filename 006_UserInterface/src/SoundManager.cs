/*
 * Gives SoundManager a settable static Instance and a static SoundType whose nested type carries
 * an untyped Event. Its PlaySound and SetPaused bodies are empty.
 */
namespace UserInterface
{
    public class SoundManager
    {
        public void PlaySound(object bR_ANALYTICS_REPLAY, uint minValue, int value2)
        {
        }

        public void SetPaused(object mATCH_BRONZE_LOOP, bool value1)
        {
        }

        public static SoundManager Instance { get; set; }

        public static SoundManager.SoundTypeType SoundType { get; set; }

        public class SoundTypeType
        {
            public object Event { get; set; }
        }
    }
}
