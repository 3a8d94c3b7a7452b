using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class GenericButton
    {
        /// <summary>The child at a slash-separated path of child names ("container/tf"), or null.</summary>
        public T FindChildInMovieClip<T>(string path) where T : DisplayObject
        {
            DisplayObject child = this;
            foreach (var name in path.Split('/'))
                child = (child as DisplayObjectContainer)?.GetChildByName(name);
            return child as T;
        }

        /// <summary>The state names the buttons' State setters switch on.</summary>
        public static class cButton
        {
            public const string STATE_NORMAL = Ixtarex.Casper.Interaction.Button.StateNormal;

            public const string STATE_DISABLED = Ixtarex.Casper.Interaction.Button.StateDisabled;

            public const string STATE_ROLLOVER = "rollover";

            public const string STATE_SELECTED = Ixtarex.Casper.Interaction.Button.StateSelected;
        }
    }
}
