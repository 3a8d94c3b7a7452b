/*
 * Holds a game object and its mesh component for drawing debug shapes from 3D positions, and keeps
 * the chosen render type, line width and visibility. The colour setters pass their values straight
 * to the mesh component. InitDrawing is the reset entry point: it clears this component's data,
 * then either creates the debug mesh object on first use or clears the existing mesh, and finally
 * reapplies the stored visibility. FillColor and LineColor use meshComponent directly, so it must
 * already be assigned when either is set.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Logs;

// New element based debug rendering layout.
// Does triangle drawing based on 3D coordinate space.
namespace SharedComponents.UserInterface.Diagnostics.DebugRender
{
    public partial class DebugDrawComponent : Component, IFastAccess
    {
        /// <summary>
        /// Three render modes, outline only, fill only or both. The RenderType setter stores the
        /// chosen mode in renderType.
        /// </summary>
        public enum RenderTypeEnum
        {
            Outline,
            Fill,
            OutlineAndFill,
        }

        /// <summary>
        /// Write-only; it only stores the mode and does not rebuild or touch any geometry already
        /// added to the mesh.
        /// </summary>
        public RenderTypeEnum RenderType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { renderType = value; }
        }

        /// <summary>
        /// Write-only; it stores the width in lineWidth and leaves existing geometry as it is.
        /// </summary>
        public float LineWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { lineWidth = value; }
        }

        /// <summary>
        /// The colour is not kept in this component but is handed straight to meshComponent, so
        /// setting it while meshComponent is unassigned throws a NullReferenceException.
        /// </summary>
        public Color32 FillColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { meshComponent.SetFillRGB(value); }
        }

        /// <summary>
        /// Like FillColor, this forwards to meshComponent and needs it to be assigned first.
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
            // Component-level data is reset before the mesh is set up or cleared, so InitDrawing
            // can be called again to restart a drawing.
            ClearData();

            // A null debugMeshObj marks the first setup: the first call builds the mesh object,
            // and later calls reuse it and only clear its mesh data. The else branch therefore
            // relies on meshComponent being set whenever debugMeshObj is not null.
            if (debugMeshObj == null)
                SetupDebugMeshObject();
            else
                meshComponent.ClearData();

            // Reapplies the stored isVisible flag, so a freshly built or cleared mesh keeps the
            // visibility the component last had.
            SetVisibility(isVisible);
        }

        /// <summary>
        /// Public, and also called first by InitDrawing.
        /// </summary>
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
        public void StartLine(Vector3 startPos)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LineTo(Vector3 endPos)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddLine(Vector3 startPos, Vector3 endPos)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTriangle(Vector3 point1, Vector3 point2, Vector3 point3)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddPlane(Vector3 point1, Vector3 point2, Vector3 point3, Vector3 point4)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddPlane_Fill(Vector3 point1, Vector3 point2, Vector3 point3, Vector3 point4)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddPlane_Outline(Vector3 point1, Vector3 point2, Vector3 point3, Vector3 point4)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddBox(Vector3 posCentre, Vector3 dimensions)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddBox_Fill(Vector3 posCentre, Vector3 dimensions)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddBox_Outline(Vector3 posCentre, Vector3 dimensions)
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
        /// Takes the target mesh and a list of this class's own nested DebugPoint type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddVerticesToMesh(MeshComponent mesh, List<DebugDrawComponent.DebugPoint> vertexPoints)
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

        //========================================================================================================================
        // EDITOR TEST FUNCTIONS
        //========================================================================================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BuildTestData()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebugDrawComponent()
        {
        }

        #region Token Handling for Fast Setters/Getters

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }

        #endregion

        //========================================================================================================================
        // MEMBERS
        //========================================================================================================================
        // OBJECT REFS
        public GameObject debugMeshObj;
        /// <summary>
        /// Target of the FillColor and LineColor setters and of the ClearData call InitDrawing
        /// makes when the mesh object already exists.
        /// </summary>
        public MeshComponent meshComponent;

        // MANAGED INTERNAL
        private RenderTypeEnum renderType;
        /// <summary>
        /// Written by the LineWidth setter.
        /// </summary>
        private float lineWidth;
        /// <summary>
        /// Read by InitDrawing and passed to SetVisibility.
        /// </summary>
        private bool isVisible;
        private string debugMeshName;
    }
}
