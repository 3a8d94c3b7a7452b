/*
 * Gamma correction step: hands its material path to the single-material post-process base, always
 * reports itself enabled, and keeps the source colour space that IGammaHandler sets.
 */
using System.ComponentModel;

namespace Ixtarex.Engine
{
    /// <summary>
    /// Applies Gamma correction to the final result
    /// </summary>
    [Component("Graphics/Post Process/Gamma")]
    public class GammaComponent : PostProcessComponent, IGammaHandler
    {
        #region Fields

        SourceColorSpace sourceColorSpace;
        #endregion

        public GammaComponent()
            : base("Engine/Materials/PostProcess/Gamma")
        {
        }

        #region Component overrides
        public override bool PostProcessEnabled => true;
        #endregion

        #region IGammaHandler properties

        public SourceColorSpace SourceColorSpace { set => sourceColorSpace = value; }

        #endregion
    }
}
