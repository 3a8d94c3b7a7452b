using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Rooms;

namespace UserInterface.Menus.Training
{
    /// <summary>A button of the training list: an athlete (AthleteNone: the empty entry) and his name.</summary>
    public class AthleteTrainingButton : MovieClip
    {
        public AthleteTrainingButton(TrainingList trainingList)
        {
            List = trainingList;
        }

        public TrainingList List { get; }

        public DB.Athlete.ID Athlete { get; set; }

        /// <summary>The name the button shows.</summary>
        public string Text { get; private set; }

        public void UpdateDisplay()
        {
            Text = Athlete == DB.Athlete.ID.AthleteNone ? string.Empty : DB.Database.UtilityMethods.GetAthleteNameString(Athlete);
        }
    }
}
