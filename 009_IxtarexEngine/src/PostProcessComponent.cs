using System;
using System.ComponentModel;
using Ixtarex.Util;

namespace Ixtarex.Engine
{
    /// <summary>
    /// Abstract component to apply a post process using one material.
    /// <para>It also enables use of a distortion map so the distortion will only be applied on areas specified on this texture.</para>
    /// </summary>
    [KeepInHeadlessMode(false)]
    public partial class PostProcessComponent : Component, IPostProcess, IDisposable
    {
        #region Fields
        private string renderLayer;
        private bool useDepth;

        #endregion
        #region Attributes
        protected Material material;

        #endregion

        #region Attributes
        private string materialFileName;
        #endregion

        #region Constructors
        /// <summary>
        /// No material is made here. UpdateMaterial must run before PostProcess, which dereferences
        /// material.
        /// </summary>
        protected PostProcessComponent(string materialFileName, bool useDepth = false)
        {
            this.materialFileName = materialFileName;
            this.useDepth = useDepth;
        }
        #endregion

        #region Private methods
        private void material_DataChanged()
        {
            UpdateMaterialParameters(material);
        }
        #endregion
        #region Protected methods

        /// <summary>
        /// Creates a new <see cref="Material"/> based on the 'materialFileName' properties.
        /// </summary>
        /// <remarks>
        /// Deriving classes are supposed to call materialDataChanged() at the end
        /// in order to get the initial parameters set.
        /// </remarks>
        /// 
        /// <remarks>
        /// Always called explicity.
        /// Never executed in Headless Mode (Server)
        /// </remarks>
        protected virtual void UpdateMaterial()
        {
            // The old material is detached so it stops calling back once it is replaced.
            if (material != null)
                material.DataChanged -= material_DataChanged;

            material = Material.Create(Device, materialFileName);

            if (useDepth)
            {
                // With useDepth, the depth texture slot starts out empty.
                material.SetParameterValue("texDepth", null);
            }

            material.DataChanged += material_DataChanged;
            // Pushes the initial parameters through the UpdateMaterialParameters hook of the
            // derived class.
            material_DataChanged();
        }
        #endregion
        #region Public methods

        public virtual void PostProcess(RenderTarget source, RenderTarget target, RenderInfo renderInfo, int pass)
        {
            // A material that reports changed data is rebuilt from its file before drawing.
            if (material.IsDataChanged)
            {
                UpdateMaterial();
            }

            PostProcessRenderer.Instance.PostProcess(source, target, material, pass, renderInfo);
        }
        #endregion
        #region Default properties

        /// <summary>
        /// The user sets this enables "distortion" effect
        /// </summary>
        public virtual bool PostProcessEnabled => true;

        public string RenderLayer
        {
            set => renderLayer = value;
        }
        #endregion
        #region IPostProcessor properties

        public virtual int PostProcessPassCount => 1;
        #endregion

        /// <summary>
        /// Hook for derived classes. It runs on every material data change and once after each
        /// rebuild.
        /// </summary>
        protected virtual void UpdateMaterialParameters(Material material)
        {
        }

        #region PostProcessComponent methods

        public virtual void Dispose()
        {
            DisposeMaterial();
        }

        protected virtual void DisposeMaterial()
        {
            SCollect.Clear(ref material);
        }
        #endregion

        #region Private methods
        private void ResetState()
        {
        }
        #endregion
    }
}
