using System;

namespace UserInterface.Core.StoryLines
{
    /// <summary>
    /// The storyline now running (a HommerunStoryline in home-run story mode, a ProGameManager in pro mode; none until
    /// one starts): the steps it moves through. The game's flow listens to its events; CancelListeners drops them.
    /// </summary>
    public abstract class GameManager
    {
        public static GameManager Instance { get; set; }

        /// <summary>Raised with the step moved to.</summary>
        public event Action<int> StepStarted;

        /// <summary>Raised with what to call once the earned achievements were shown.</summary>
        public event Action<Action<object>> AchievementsRequested;

        public event Action Completed;

        public event Action GameQuitted;

        /// <summary>The step it is at (0: the first) of StepCount.</summary>
        public int Step { get; private set; }

        public int StepCount { get; set; } = 1;

        public bool IsComplete()
        {
            return Step >= StepCount - 1;
        }

        public void NextStep()
        {
            Step++;
            StepStarted?.Invoke(Step);
        }

        public void Complete()
        {
            Completed?.Invoke();
        }

        public void GameQuit()
        {
            GameQuitted?.Invoke();
        }

        public void ShowAchievements(Action<object> onReturn)
        {
            AchievementsRequested?.Invoke(onReturn);
        }

        public void CancelListeners()
        {
            StepStarted = null;
            AchievementsRequested = null;
            Completed = null;
            GameQuitted = null;
        }
    }
}
