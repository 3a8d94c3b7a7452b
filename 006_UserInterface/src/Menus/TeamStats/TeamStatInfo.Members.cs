using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.TeamStats
{
    partial class TeamStatInfo
    {
        public void AddActionRollOut(MovieClip panel, Action<object> action)
        {
        }

        public void AddActionRollOver(MovieClip panel, Action<object> action)
        {
        }

        public void SetState(string value0)
        {
        }

        public AthleteCardBaseData Data { get; set; }

        /// <summary>The clip as a scene object: SetActive shows or hides it.</summary>
        public TeamStatInfo.GameObjectData gameObject { get { return new GameObjectData(this); } }

        public class GameObjectData
        {
            private readonly Ixtarex.Engine.UI.Flash.Display.DisplayObject clip;

            public GameObjectData(Ixtarex.Engine.UI.Flash.Display.DisplayObject clip)
            {
                this.clip = clip;
            }

            public void SetActive(bool value0)
            {
                clip.Visible = value0;
            }
        }
    }
}
