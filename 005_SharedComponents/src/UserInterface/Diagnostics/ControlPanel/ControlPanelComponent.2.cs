/*
 * Toggles a diagnostic control panel and answers token-based property lookups. Showing the
 * component adds the panel to the shared debug menu stack, and hiding or stopping it removes the
 * panel. It counts as visible only while that panel is on top of the stack. GetFastToken assigns a
 * token to the "Visible" key and passes other keys to the base class, and GetFastValue uses the
 * level to decide which class in the chain answers.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Logs;
using Ixtarex.Templates;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SharedComponents.UserInterface.Diagnostics.ControlPanel
{
    [Component("Debug/DebugMenu", false)]
    public class ControlPanelComponent : DebugComponent, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> fastAccessMap;

        /// <summary>
        /// Compares exact types, so a subclass of ControlPanel on top gives false, and a null stack
        /// or top gives false.
        /// </summary>
        public override bool Visible => DebugComponent.MenuStack?.Top?.GetType() == typeof(ControlPanel);

        public ControlPanelComponent()
        {
            // Both triggers are set here as defaults and are then handled by the base class.
            ToggleKey = InputManager.Key.F2;
            ToggleTapSequence = "3577";
        }

        public override void OnStop()
        {
            base.OnStop();
            // Removes the panel even when base.OnStop runs, so no panel stays on the menu stack.
            ControlPanel.Remove();
        }

        protected override void SetVisibility(bool value)
        {
            if (value)
            {
                ControlPanel.AddTo(SwfComponent, DebugComponent.MenuStack);
            }
            else
            {
                ControlPanel.Remove();
            }
        }

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            switch (level)
            {
                case 0:
                    // This class has no writable members, so writes at its own level do nothing.
                    break;

                default:
                    // Each class down the inheritance chain takes off one level until the value
                    // reaches 0 at its owner.
                    base.SetFastValue(token, level - 1, value);
                    break;
            }
        }

        object IFastAccess.GetFastValue(int token, int level)
        {
            switch (level)
            {
                case 0:
                    switch (token)
                    {
                        case 1:
                            return Visible;

                        default:
                            throw new FastAccessException(token);
                    }

                default:
                    return base.GetFastValue(token, level - 1);
            }
        }

        /// <summary>
        /// Synchronized locks on the type, so the map is built once even if several threads call at
        /// the same time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected new static int GetFastToken(FastTokenKey fastTokenKey, int level)
        {
            if (fastAccessMap == null)
            {
                fastAccessMap = new Dictionary<FastTokenKey, int>(1)
                {
                    [new FastTokenKey("[SharedComponents.dll]SharedComponents.UserInterface.Diagnostics.ControlPanel.ControlPanelComponent", "Visible")] = 1
                };
            }

            int token;
            if (!fastAccessMap.TryGetValue(fastTokenKey, out token))
            {
                // An unknown key is looked up one level deeper in the base class.
                token = DebugComponent.GetFastToken(fastTokenKey, level + 1);
            }
            else
            {
                // The level goes in bits 24 and up, so "Visible" at level 2 gives 1 | (2 << 24) =
                // 0x02000001.
                token |= level << 24;
            }
            return token;
        }
    }
}
