/*
 * Reached through the static GetInstance, it reports an integer user type and whether the
 * data-collection question was answered, and it holds a user code and training points.
 */
namespace UserInterface.Menus.Main
{
    public class CareerModeInfo
    {
        public static UserInterface.Menus.Main.CareerModeInfo GetInstance()
        {
            return default;
        }

        public int GetUserType()
        {
            return default;
        }

        public bool IsDataCollectionQuestionAnswered()
        {
            return default;
        }

        public object UserCode { get; set; }

        public int trainingPoints { get; set; }
    }
}
