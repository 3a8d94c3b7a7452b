/*
 * Shared base for the automatic and manual control tab buttons. It holds a flag for whether the
 * button stands for manual control, its localized caption, and its chosen and selected flags, and
 * has write-only State and IsChosen setters.
 */
using SharedComponents.Localization;
using Ixtarex.Util;
using Ixtarex.Aspects;
using Ixtarex.Engine.Math.Geom;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Filters;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared.Interactive;
using Ixtarex.Engine;
using Event = Ixtarex.EventDispatching.Event;
using LocId = Ixtarex.Engine.LocId;

namespace UserInterface.Menus.Options
{
    public class SettingsControlButtonBase : TabButton
    {
        internal GameSettings Settings;
        private readonly bool _isManual;
        private readonly LocalizedString _caption;
        private bool m_isChosen;
        private bool m_isSelected;

        /// <summary>
        /// Protected, so only derived buttons such as the auto and manual variants construct it,
        /// each passing its own mode flag and caption id.
        /// </summary>
        [Ixtarex.Aspects.Translate]
        protected SettingsControlButtonBase(bool isManual, LocId captionId)
        { 
        }

        public override string State
        {
            [Ixtarex.Aspects.Translate]
            set
            {
            }
        }

        internal bool IsChosen
        {
            [Ixtarex.Aspects.Translate]
            set
            {
            }
        }

        [Ixtarex.Aspects.Translate]
        private void OnTouched(object actionData)
        {
        }
    }
}
