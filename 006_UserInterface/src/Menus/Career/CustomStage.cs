/*
 * Nests a stage's audio access under a static CustomStageMain, whose Stage data hands out a music
 * object and a sound object. The music object stops music on a numbered channel. The sound object
 * starts music asynchronously with a looping flag, and plays a sound event given an object and a
 * string.
 */
namespace UserInterface.Menus.Career
{
    public class CustomStage
    {
        /// <summary>
        /// This is static, so every caller shares one CustomStageMain, and it is null until
        /// something sets it.
        /// </summary>
        public static CustomStage.CustomStageMainType CustomStageMain { get; set; }

        public class CustomStageMainType
        {
            public CustomStage.CustomStageMainType.StageData Stage { get; set; }

            public class StageData
            {
                public CustomStage.CustomStageMainType.StageData.GetMusicResult GetMusic()
                {
                    return default;
                }

                public CustomStage.CustomStageMainType.StageData.GetSoundResult GetSound()
                {
                    return default;
                }

                public class GetMusicResult
                {
                    public void StopMusicOnChannel(int value0)
                    {
                    }
                }

                public class GetSoundResult
                {
                    public void PlayMusicAsync(object value0, int value1, bool loop)
                    {
                    }

                    public void PlaySoundEvent(object sOUND_UI_BUTTON_GENERAL, string value1)
                    {
                    }
                }
            }
        }
    }
}
