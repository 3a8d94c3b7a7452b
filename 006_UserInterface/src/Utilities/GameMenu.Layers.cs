namespace UserInterface.Utilities
{
    /// <summary>The game menu's layers behind and in front of the screens, each shown or popped by its controller.</summary>
    public partial class GameMenu
    {
        public Layer MenuForeground { get; } = new Layer();

        public Layer MenuBackground { get; } = new Layer();

        public class Layer
        {
            public LayerController Controller { get; } = new LayerController();
        }

        public class LayerController
        {
            public bool IsShown { get; private set; }

            public void Show()
            {
                IsShown = true;
            }

            /// <summary>Takes the layer away (animated or at once; nothing is drawn).</summary>
            public void Pop(bool animated)
            {
                IsShown = false;
            }
        }
    }
}
