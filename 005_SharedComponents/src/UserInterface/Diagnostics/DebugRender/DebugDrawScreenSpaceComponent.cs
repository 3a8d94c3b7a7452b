/*
 * Screen-space version of the debug drawer: shapes take 2D x/y values, and a render layer sets
 * their depth. Each layer maps to a Z value, layerSliceDepthZ times the layer's index in the enum.
 * Changing the layer also recomputes the internal line width. InitDrawing follows the same reset
 * order as the 3D drawer, clearing data, creating or clearing the mesh and reapplying visibility,
 * and then refreshes the line width as its last step. The static constructor sets the side-count
 * bounds that every instance shares.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Logs;

namespace SharedComponents.UserInterface.Diagnostics.DebugRender
{
    public partial class DebugDrawScreenSpaceComponent : Component, IFastAccess
    {
        /// <summary>
        /// Members take the values 0 to 7 from Front to Back, and RenderLayerZ multiplies by that
        /// index, so reordering or inserting members moves the depth of every layer after the
        /// change.
        /// </summary>
        public enum RenderLayerEnum
        {
            Front,
            Layer1,
            Layer2,
            Layer3,
            Layer4,
            Layer5,
            Layer6,
            Back,
        }

        /// <summary>
        /// This is a separate nested type from DebugDrawComponent.RenderTypeEnum, so values of one
        /// cannot be assigned to the other without a cast.
        /// </summary>
        public enum RenderTypeEnum
        {
            Outline,
            Fill,
            OutlineAndFill,
        }

        /// <summary>
        /// The layer is stored before UpdateInternalLineWidth runs, so that method sees the new
        /// layer.
        /// </summary>
        public RenderLayerEnum RenderLayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Must come before the UpdateInternalLineWidth call below.
                renderLayer = value;
                UpdateInternalLineWidth();
            }
        }

        /// <summary>
        /// Z comes from the layer index times the slice depth. For example, with layerSliceDepthZ =
        /// 0.1, Layer2 (index 2) gives 0.2 and Back (index 7) gives 0.7. Front always gives 0
        /// whatever the slice depth is.
        /// </summary>
        public float RenderLayerZ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return layerSliceDepthZ * (float)(renderLayer); }
        }

        public RenderTypeEnum RenderType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { renderType = value; }
        }

        /// <summary>
        /// Stores the scale only. Unlike the RenderLayer setter and InitDrawing, it does not call
        /// UpdateInternalLineWidth.
        /// </summary>
        public float LineWidthScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { lineWidthScale = value; }
        }

        /// <summary>
        /// Forwarded straight to meshComponent, so meshComponent must be assigned before this is
        /// set.
        /// </summary>
        public Color32 FillColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { meshComponent.SetFillRGB(value); }
        }

        /// <summary>
        /// Like FillColor, this needs meshComponent to be assigned.
        /// </summary>
        public Color32 LineColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { meshComponent.SetLineRGB(value); }
        }

        //====================================================================================================================================
        // INIT DRAWING
        //====================================================================================================================================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitDrawing(string name)
        {
            ClearData();

            // A null debugMeshObj means the mesh has not been set up yet. Otherwise the existing
            // mesh is reused and only its data is cleared, which assumes meshComponent is set.
            if (debugMeshObj == null)
                SetupDebugMeshObject();
            else
                meshComponent.ClearData();

            // Restores the stored visibility on the new or cleared mesh.
            SetVisibility(isVisible);
            // Runs last, after the mesh exists, so a layer chosen before the first InitDrawing
            // call is still applied to the line width.
            UpdateInternalLineWidth();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearData()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FinaliseData()
        {
        }

        //====================================================================================================================================
        // ADD VERTICES FUNCTIONS
        //====================================================================================================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartLine(float startX, float startY)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineTo(float endX, float endY)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddLine(float startX, float startY, float endX, float endY)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTriangle(float x1, float y1, float x2, float y2, float x3, float y3)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddNSided(
            float centerX, float centerY,
            float radiusW, float radiusH,
            int numSides)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawNSidedRegion(
            float x, float y,
            float width, float height,
            float startAngleDeg, float endAngleDeg,
            int numSides)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddBox(float cX, float cY, float width, float height)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddBox_Fill(
            float minX, float minY,
            float maxX, float maxY)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddBox_Outline(
            float minX, float minY,
            float maxX, float maxY)
        {
        }

        //====================================================================================================================================
        // INTERNAL FUNCTIONS
        //====================================================================================================================================

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupDebugMeshObject()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateDebugMeshObject()
        {
        }

        /// <summary>
        /// Takes this class's own nested DebugPoint list type, which is distinct from the one in
        /// DebugDrawComponent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddVerticesToMesh(MeshComponent mesh, List<DebugDrawScreenSpaceComponent.DebugPoint> vertexPoints)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetVisibility(bool _visibleStatus)
        {
        }

        //---------------------------------------------------------------------------------
        // Create

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnCreate()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebugDrawScreenSpaceComponent()
        {
        }

        #region Token Handling for Fast Setters/Getters

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }

        #endregion

        //========================================================================================================================
        // EDITOR TEST FUNCTIONS
        //========================================================================================================================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RenderTestLines()
        {
        }

        //========================================================================================================================
        // MEMBERS
        //========================================================================================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DebugDrawScreenSpaceComponent()
        {
            // These bounds are static and are set once, before the type is first used. Every
            // instance shares them, so changing them affects all screen-space drawers.
            minNSides = 8;
            maxNSides = 1024;
        }

        // OBJECT REFS
        public GameObject debugMeshObj;
        /// <summary>
        /// Used by the colour setters and cleared by InitDrawing when the mesh object already
        /// exists.
        /// </summary>
        public MeshComponent meshComponent;
        public Material debugMaterial;
        public IMaterialParameter matParam_ZoomFactor;
        public IMaterialParameter matParam_ZoomPos;

        // MANAGED INTERNAL
        private RenderLayerEnum renderLayer;
        private RenderTypeEnum renderType;
        private float lineWidthScale;
        /// <summary>
        /// Read by InitDrawing and passed to SetVisibility.
        /// </summary>
        private bool isVisible;
        private string debugMeshName;

        private float startLineX;
        private float startLineY;

        /// <summary>
        /// The depth step between neighbouring layers, used as the multiplier in RenderLayerZ. At
        /// 0, every layer gets Z 0.
        /// </summary>
        private float layerSliceDepthZ;
        private static int minNSides;
        private static int maxNSides;
        private float angleIncAtMaxNSides;
        private float internalLineWidth;
    }
}
