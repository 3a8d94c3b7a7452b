/*
 * Scrolling mist overlay drawn with one material. Before each draw, PostProcess pushes
 * camera-derived values (up vector, view direction, screen size, pan offset and a shifted eye
 * point), using a forward-time value kept separately for each camera. Colour and intensity are
 * re-sent whenever they are set and whenever the material reports changed data. OnCreate builds
 * the camera table and the material, and both need to exist before PostProcess runs; Dispose
 * releases the material.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixtarex.Engine.Math;
using Ixtarex.Logs;
using Ixtarex.Sequences;
using Ixtarex.Util;

namespace Ixtarex.Engine
{
    [Component("Graphics/Post Process/Mist")]
    [KeepInHeadlessMode(false)]
    [Scriptable]
    public partial class Mist : Component, IPostProcess, IDisposable
    {
        #region Nested Types
        /// <summary>
        /// Per-camera state: a point on the RealTime clock, in seconds, that drives how far the eye
        /// is pushed forward.
        /// </summary>
        private class MistCameraInfo
        {
            public float ForwardTime;
        }
        #endregion

        #region Fields

        float ambientSpeed = 20;
        float ambientPanSpeed = 500;

        float forwardSpeed = 5;
        float moveSpeed = 500;

        Vector2 panSpeed = new Vector2(20, 20);
        /// <summary>
        /// Ten full turns (10 × 2π radians) on each axis by default.
        /// </summary>
        Vector2 rotationSpeed = new Vector2(SMath.TWO_PI * 10, SMath.TWO_PI * 10);

        Color color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
        float intensity = 1.0f;

        #endregion

        #region Attributes
        private Dictionary<CameraComponent, MistCameraInfo> cameraInfo;
        private Texture perlinTexture;
        private Material mistMaterial;
        #endregion

        #region Protected methods
        protected override void OnCreate()
        {
            cameraInfo = new Dictionary<CameraComponent, MistCameraInfo>();
            perlinTexture = Device.DefaultPerlinTexture;

            UpdateMaterial();
        }
        #endregion

        #region Private methods
        private void UpdateMaterial()
        {
            // Unhooks the old material, so that it no longer calls back after it is cleared.
            if (mistMaterial != null)
                mistMaterial.DataChanged -= material_DataChanged;
            SCollect.Clear(ref mistMaterial);

            mistMaterial = Material.Create(Device, "Engine/Materials/PostProcess/Mist");

            mistMaterial.DataChanged += material_DataChanged;
            // Sends the colour right away for the new material.
            material_DataChanged();
        }

        private void material_DataChanged()
        {
            // The Color and Intensity setters can run before OnCreate has made the material, so a
            // missing material is skipped.
            Material? m = mistMaterial;
            if (m == null)
                return;
            // Intensity scales the colour; for example, the default grey of 0.5 with intensity 2
            // gives 1.0 in each colour channel.
            m.SetParameterValue("color", intensity * color);
        }

        public override void OnEditorUpdate()
        {
            RaiseExecuteOrder();
        }

        public void PostProcess(RenderTarget source, RenderTarget target, RenderInfo renderInfo, int pass)
        {
            // Parameters are refreshed before the draw, so that the draw uses this frame's camera.
            UpdateMist(renderInfo);

            PostProcessRenderer.Instance.PostProcess(source, target, mistMaterial, pass, renderInfo);
        }

        public string RenderLayer { get; } = RenderLayers.Mist;

        #region IMistHandler

        public float AmbientSpeed
        {
            set => ambientSpeed = value;
        }

        public float AmbientPanSpeed
        {
            set => ambientPanSpeed = value;
        }

        public float ForwardSpeed
        {
            set => forwardSpeed = value;
        }

        public float MoveSpeed
        {
            set => moveSpeed = value;
        }

        public Vector2 PanSpeed
        {
            set
            {
                panSpeed = value;
                // Re-applies both speeds together, so that changing one keeps the other's current
                // value.
                SetOscillation(panSpeed, rotationSpeed);
            }
        }

        public Vector2 RotationSpeed
        {
            set
            {
                rotationSpeed = value;
                SetOscillation(panSpeed, rotationSpeed);
            }
        }

        public Color Color
        {
            set
            {
                color = value;
                material_DataChanged();
            }
        }

        public float Intensity
        {
            set
            {
                intensity = value;
                material_DataChanged();
            }
        }
        #endregion

        private void UpdateMist(RenderInfo renderInfo)
        {
            var camera = renderInfo.Camera;
            var viewport = renderInfo.Viewport;

            if (!cameraInfo.TryGetValue(camera, out var info))
            {
                // A camera seen for the first time starts forwardSpeed seconds (5 by default)
                // ahead of the current real time.
                info = new MistCameraInfo {ForwardTime = RealTime.ElapsedSeconds + forwardSpeed};
                cameraInfo.Add(camera, info);
            }

            var cameraPosition = camera.Position;
            var cameraDirection = camera.Direction;

            // The eye starts at the camera position on every call, so the shift applied below
            // never builds up across frames.
            var eye = cameraPosition;
            var direction = cameraDirection;

            // Only x and w are used: x pans by ambientPanSpeed × delta and w moves by moveSpeed ×
            // delta; at the default of 500 and a 0.016 s frame, both come to 8.
            var offset = new Vector4(ambientPanSpeed * Time.Frame.Delta, 0, 0, moveSpeed * Time.Frame.Delta);

            mistMaterial.SetParameterValue("vUp", camera.Up.XYZ1);
            mistMaterial.SetParameterValue("vDirection", direction.XYZ0);
            mistMaterial.SetParameterValue("screenSize", viewport.Size, true);
            mistMaterial.SetParameterValue("panOffset", offset);

            // Moves forward time on by delta × forwardSpeed.
            info.ForwardTime = cameraInfo[camera].ForwardTime + Time.Frame.Delta * forwardSpeed;

            // Each loop steps the time back one second and moves the eye one unit along the view
            // direction. With ForwardTime 2.3 s ahead of now, it runs three times (2.3, 1.3, 0.3
            // ahead) and stops at 0.7 s behind, which moves the eye 3 units.
            while (info.ForwardTime > RealTime.ElapsedSeconds)
            {
                info.ForwardTime -= 1f;
                cameraInfo[camera] = info;
                eye += cameraDirection * 1.0f;
            }

            mistMaterial.SetParameterValue("vEye", eye.XYZ1);
            cameraInfo[camera] = info;
        }
        #endregion
        #region Component overrides

        /// <summary>
        /// Whether the effect runs depends on the colour's valid flag.
        /// </summary>
        public virtual bool PostProcessEnabled => color.valid;

        public virtual int PostProcessPassCount => 2;
        #endregion

        public virtual void DisposeMaterial()
        {
            // Unhooks before clearing, so the released material can no longer call back into this
            // component.
            mistMaterial.DataChanged -= material_DataChanged;
            SCollect.Clear(ref mistMaterial);
        }

        #region IDisposable members
        public virtual void Dispose()
        {
            DisposeMaterial();
        }
        #endregion

        public Mist()
        {
            // Applies the default pan and rotation speeds at construction.
            SetOscillation(panSpeed, rotationSpeed);
        }

        #region Private methods
        private void UpdateOscillation()
        {
        }
        #endregion
    }
}
