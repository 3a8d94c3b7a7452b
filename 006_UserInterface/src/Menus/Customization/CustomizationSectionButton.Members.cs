/*
 * Adds to the partial CustomizationSectionButton class the members its menu uses: press callbacks,
 * focus control, label and shadow text holders, and flags for showing the interface and its press
 * sound.
 */
using System;

namespace UserInterface.Menus.Customization
{
    partial class CustomizationSectionButton
    {
        public void CleanupObservers()
        {
        }

        public void Forward()
        {
        }

        public new bool IsSelected()
        {
            // This reads the inherited IsSelected through base, because an unqualified IsSelected
            // here would name this method, which hides the inherited one with new.
            return base.IsSelected;
        }

        /// <summary>
        /// Takes a callback that receives the pressed button itself.
        /// </summary>
        public void addCallBack(Action<CustomizationSectionButton> onPress)
        {
        }

        public void clearCallBack()
        {
        }

        /// <summary>
        /// Takes one flag when removing focus.
        /// </summary>
        public void unFocus(bool value0)
        {
        }

        public object Tag { get; set; }

        /// <summary>The button's label field.</summary>
        public Ixtarex.Engine.UI.Flash.Text.Textfield Text { get { return tf; } }

        public CustomizationSectionButton.Text_ShadowData Text_Shadow { get; set; }

        public bool doShowInterface { get; set; }

        public Action newMarkerCallback { get; set; }

        public bool showInterfaceSoundOnPress { get; set; }

        public CustomizationSectionButton.Text_assetData text_asset { get; set; }

        public CustomizationSectionButton.Text_asset_shadowData text_asset_shadow { get; set; }

        /// <summary>
        /// Wraps the shadow's text as an object.
        /// </summary>
        public class Text_ShadowData
        {
            public object text { get; set; }
        }

        public class Text_assetData
        {
            public object htmlText { get; set; }
        }

        public class Text_asset_shadowData
        {
            public object htmlText { get; set; }
        }
    }
}
