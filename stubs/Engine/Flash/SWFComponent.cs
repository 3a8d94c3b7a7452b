// Stand-in: the engine's Flash component on a level object. It owns a Stage; when it activates it
// creates its UI root (an instance of RootType, which the level data names; the host sets it) and
// puts it on the stage; when it deactivates it takes the root off again, so that toggling Enabled
// starts the UI anew. In a headless world it creates no root.
using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace Ixtarex.Engine
{
    [KeepInHeadlessMode(false)]
    public class SWFComponent : Component
    {
        /// <summary>The type of the UI root (a MovieClip subclass), as the level data names it.</summary>
        public Type RootType { get; set; }

        public Stage Stage { get; private set; }

        /// <summary>The screen size the UI was laid out for, as the level data names it.</summary>
        public Vector2 ReferenceResolution { get; set; } = new Vector2(1280, 720);

        /// <summary>The UI root, while it is on the stage.</summary>
        public MovieClip MovieClip { get; private set; }

        public DisplayObjectContainer RootContainer
        {
            get { return MovieClip; }
        }

        public bool HeadlessMode
        {
            get { return World != null && World.Headless; }
        }

        /// <summary>Raised when the root has been created and put on the stage.</summary>
        public event EventHandler RootCreated;

        protected override void OnCreate()
        {
            base.OnCreate();
            Stage = new Stage { World = World, Component = this };
        }

        public override void OnActivate()
        {
            base.OnActivate();
            if (MovieClip != null || RootType == null || HeadlessMode)
                return;
            MovieClip = (MovieClip)Activator.CreateInstance(RootType);
            Stage.AddChild(MovieClip);
            RootCreated?.Invoke(this, EventArgs.Empty);
        }

        public override void OnDeactivate()
        {
            if (MovieClip != null)
            {
                Stage.RemoveChild(MovieClip);
                MovieClip = null;
            }
            base.OnDeactivate();
        }
    }
}
