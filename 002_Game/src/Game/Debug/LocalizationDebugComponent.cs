/*
 * Inspector toggles that reload the current scene whenever either one is set. The assigned bool
 * values are not stored, so each setter only triggers a reload, whatever value is chosen.
 */
using Ixtarex.Casper.Reflection;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash.Base;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Util;
using Ixtarex.Aspects;

namespace Game.Debug
{
    public class LocalizationDebugComponent : Component
    {
        [Inspectable]
        public bool ShowIds
        {
            set
            {
                SceneManager.CurrentScene().ReloadScene(null);
            }
        }

        [Inspectable]
        public bool CheckIds
        {
            set
            {
                SceneManager.CurrentScene().ReloadScene(null);
            }
        }
    }
}
