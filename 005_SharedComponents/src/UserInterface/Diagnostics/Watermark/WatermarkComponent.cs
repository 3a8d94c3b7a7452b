/*
 * Debug component holding one Watermark in a readonly field, exposing alignment and font size as
 * write-only settings plus update and visibility overrides.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace SharedComponents.UserInterface.Diagnostics.Watermark
{
    [Component("Debug/Watermark", false)]
    public class WatermarkComponent : DebugComponent
    {
        private readonly Watermark _watermark;

        public WatermarkComponent()
        {
        }

        public Watermark.Position Alignment
        {
            set
            {
            }
        }

        public int FontSize
        {
            set
            {
            }
        }

        public override void OnUpdate()
        {
        }

        protected override void SetVisibility(bool value)
        {
        }
    }
}
