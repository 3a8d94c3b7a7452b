/*
 * Debug component that configures and toggles the WorldExplorer singleton. Its setters only store
 * values. SetVisibility(true) calls AttachTo and copies the three options into
 * WorldExplorer.Instance. When a target object is set, it also adds that object's ActiveSelf,
 * ActiveHierarchy and Tag properties. Hiding calls WorldExplorer.Remove.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Engine.InputManager;

namespace SharedComponents.UserInterface.Diagnostics.WorldExplorer
{
    [ComponentAttribute("Debug/DebugMenu", false)]
    public class WorldExplorerComponent : DebugComponent
    {
        private GameObject _targetGameObject;
        private bool _autoSetPropertiesOnChange;
        private bool _showMethodsBeforeProperties;
        private bool _orderAlphabetically;

        public GameObject TargetGameObject
        {
            set { _targetGameObject = value; }
        }

        public bool AutoSetPropertiesOnChange
        {
            set { _autoSetPropertiesOnChange = value; }
        }

        public bool ShowMethodsBeforeProperties
        {
            set { _showMethodsBeforeProperties = value; }
        }

        public bool OrderAlphabetically
        {
            set { _orderAlphabetically = value; }
        }

        /// <summary>
        /// Only the getter is overridden, so setting Visible still runs the DebugComponent setter
        /// and SetVisibility.
        /// </summary>
        public override bool Visible
        {
            get { return base.Visible; }
        }

        /// <summary>
        /// Destroy the world explorer.
        /// </summary>
        public override void OnStop()
        {
            Dispose();
        }

        /// <summary>
        /// Destroy all resources associated with this component.
        /// </summary>
        protected override void OnDestroy()
        {
            // OnStop and OnDestroy both dispose; the second call finds Visible already false and
            // changes nothing.
            Dispose();
        }

        protected override void SetVisibility(bool value)
        {
            if (value)
            {
                WorldExplorer.AttachTo(SwfComponent, ToggleKey, ToggleTapSequence);
                WorldExplorer.Instance.AutoSetPropertiesOnChange = _autoSetPropertiesOnChange;
                // ShowMethodsBeforeProperties and OrderAlphabetically each rebuild the category
                // list through UpdateItems.
                WorldExplorer.Instance.ShowMethodsBeforeProperties = _showMethodsBeforeProperties;
                WorldExplorer.Instance.OrderAlphabetically = _orderAlphabetically;

                if (_targetGameObject != null)
                {
                    // AddProperty does not check for existing entries, so each time the explorer
                    // is shown these three properties are added again, with the target's Type as
                    // owner.
                    WorldExplorer.Instance.AddProperty("ActiveSelf", _targetGameObject);
                    WorldExplorer.Instance.AddProperty("ActiveHierarchy", _targetGameObject);
                    WorldExplorer.Instance.AddProperty("Tag", _targetGameObject);
                }
            }
            else
            {
                WorldExplorer.Remove();
            }
        }
    }
}
