/*
 * Panel holding the minimap. Appear plays the panel's open animation, starts the minimap's own
 * start animation and update timer, and raises OnAppeared once loading reports success.
 */
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;

namespace UserInterface.HUD.Bases
{
    public partial class MiniMapContainer : MovieClipPanel
    {
        public MiniMap miniMap;

        public delegate void OnAppearedDelegate();
        public event OnAppearedDelegate OnAppeared;

        public void Appear()
        {
            System.Action action = () =>
            {
                miniMap.gotoAndPlay("anim_start");
                miniMap.StartUpdating();
            };

            // On a true result the panel calls Hide and then raises OnAppeared, but only if a
            // handler is subscribed.
            Appear("anim_open", () => action(), loaded => {
                if (loaded)
                {
                    Hide();
                    if (null != OnAppeared)
                    {
                        OnAppeared();
                    }
                }
            }, true);
        }

        public void Disappear()
        {
            Hide("anim_close");
        }

        /// <summary>
        /// Disposes the minimap, which stops its update timer, before the panel's own teardown.
        /// </summary>
        public override void Dispose()
        {
            miniMap.Dispose();
            base.Dispose();
        }

        private void HideClip(Ixtarex.Engine.UI.Flash.Display.MovieClip mc)
        {
            mc.visible = false;
            mc.x = -1000;
            mc.y = -1000;
        }
    }
}
