/*
 * Collects coloured world-space vertices in a list and turns them into one triangle-list mesh part
 * on a separate game object. InitDrawing must run first: it creates that object under the first
 * entry of Parents and attaches the MeshComponent that FinaliseData writes into. Callers then
 * clear the list, add shapes and call FinaliseData to rebuild the mesh. AddPlane and AddBox read
 * RenderType to choose between fill and outline paths, and the fill paths split each quad into two
 * triangles coloured with FillColor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Templates;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Resources;

namespace SharedComponents.UserInterface.Diagnostics.DebugRender
{
    using Component = Ixtarex.Engine.Component;

    public class DebugDrawComponent : Component
    {
        /// <summary>
        /// Created by SetupDebugMeshObject and holds meshComponent; both stay null until
        /// InitDrawing runs.
        /// </summary>
        public GameObject debugMeshObj;
        public MeshComponent meshComponent;

        /// <summary>
        /// Vertex layout used directly as the mesh vertex type in AddPart&lt;DebugPoint&gt;; the
        /// attributes map Position to the vertex position and Color to colour channel 0.
        /// </summary>
        public struct DebugPoint
        {
            [VertexPosition]
            public Vector3 Position;
            [VertexColor(0)]
            public Color32 Color;

            public DebugPoint(Vector3 position, Color32 color)
            {
                Position = position;
                Color = color;
            }
        }

        public enum RenderTypeEnum
        {
            Outline,
            Fill,
            OutlineAndFill
        };

        private RenderTypeEnum renderType;
        public RenderTypeEnum RenderType { get => renderType; set => renderType = value; }
        
        private float lineWidth;
        public float LineWidth { get => lineWidth; set => lineWidth = value; }

        private Color32 fillColor;
        public Color32 FillColor { get => fillColor; set => fillColor = value; }

        private Color32 lineColor;
        public Color32 LineColor { get => lineColor; set => lineColor = value; }

        /// <summary>
        /// AddTriangle appends three points per call, and AddVerticesToMesh reads every three
        /// consecutive entries as one triangle.
        /// </summary>
        public List<DebugPoint> worldSpacePoints = new List<DebugPoint>();
        private bool isVisible = false;
        private string debugMeshName;
        /// <summary>
        /// Current pen position: StartLine sets it and each LineTo moves it to the segment's end.
        /// </summary>
        private Vector3 startLine;

        /// <summary>
        /// Must be called before FinaliseData, which uses meshComponent.
        /// </summary>
        public void InitDrawing(string name)
        {
            debugMeshName = name;
            SetupDebugMeshObject();
        }

        /// <summary>
        /// Only empties the list; the mesh keeps its old geometry until FinaliseData rebuilds it.
        /// </summary>
        public void ClearData()
        {
            worldSpacePoints.Clear();
        }

        public void FinaliseData()
        {
            UpdateDebugMeshObject();
        }

        public void StartLine(Vector3 startPos)
        {
            startLine = startPos;
        }

        /// <summary>
        /// Chains segments, so StartLine(a), LineTo(b), LineTo(c) gives a→b then b→c.
        /// </summary>
        public void LineTo(Vector3 endPos)
        {
            AddLine(startLine, endPos);
            StartLine(endPos);
        }

        public void AddLine(Vector3 startPos, Vector3 endPos)
        {
        }

        /// <summary>
        /// FillColor is read at call time, so each triangle keeps the colour that was set when it
        /// was added.
        /// </summary>
        public void AddTriangle(Vector3 point1, Vector3 point2, Vector3 point3)
        {
            worldSpacePoints.Add(new DebugPoint(point1, FillColor));
            worldSpacePoints.Add(new DebugPoint(point2, FillColor));
            worldSpacePoints.Add(new DebugPoint(point3, FillColor));
        }

        /// <summary>
        /// OutlineAndFill passes both checks, so both the fill and the outline paths run.
        /// </summary>
        public void AddPlane(Vector3 point1, Vector3 point2, Vector3 point3, Vector3 point4)
        {
            if (RenderType == RenderTypeEnum.Fill || RenderType == RenderTypeEnum.OutlineAndFill)
            {
                AddPlane_Fill(point1, point2, point3, point4);
            }

            if (RenderType == RenderTypeEnum.Outline || RenderType == RenderTypeEnum.OutlineAndFill)
            {
                AddPlane_Outline(point1, point2, point3, point4);
            }
        }

        /// <summary>
        /// Fans from point1: triangles (1,2,3) and (1,3,4), six vertices in all, so the points must
        /// run in order around the quad.
        /// </summary>
        public void AddPlane_Fill(Vector3 point1, Vector3 point2, Vector3 point3, Vector3 point4)
        {
            AddTriangle(point1, point2, point3);
            AddTriangle(point1, point3, point4);
        }

        /// <summary>
        /// The final LineTo(point1) closes the loop, giving four segments.
        /// </summary>
        public void AddPlane_Outline(Vector3 point1, Vector3 point2, Vector3 point3, Vector3 point4)
        {
            StartLine(point1);
            LineTo(point2);
            LineTo(point3);
            LineTo(point4);
            LineTo(point1);
        }

        public void AddBox(Vector3 posCentre, Vector3 dimensions)
        {
            // v1 is the minimum corner, v2–v4 complete the bottom face in X/Z, and v5–v8 are the
            // same corners raised by Y; for centre 0 and size (10,20,30), v1=(-5,-10,-15),
            // v3=(5,-10,15) and v7=(5,10,15).
            Vector3 halfDimensions = dimensions / 2.0f;

            Vector3 v1 = posCentre - halfDimensions;
            Vector3 v2 = v1 + new Vector3(dimensions.X, 0, 0);
            Vector3 v3 = v2 + new Vector3(0, 0, dimensions.Z);
            Vector3 v4 = v1 + new Vector3(0, 0, dimensions.Z);
            Vector3 v5 = v1 + new Vector3(0, dimensions.Y, 0);
            Vector3 v6 = v2 + new Vector3(0, dimensions.Y, 0);
            Vector3 v7 = v3 + new Vector3(0, dimensions.Y, 0);
            Vector3 v8 = v4 + new Vector3(0, dimensions.Y, 0);

            if (RenderType == RenderTypeEnum.Fill || RenderType == RenderTypeEnum.OutlineAndFill)
            {
                // The six faces at two triangles each add 36 vertices.
                AddPlane_Fill(v8, v5, v6, v7);
                AddPlane_Fill(v4, v8, v7, v3);
                AddPlane_Fill(v3, v7, v6, v2);
                AddPlane_Fill(v2, v6, v5, v1);
                AddPlane_Fill(v1, v5, v8, v4);
                AddPlane_Fill(v2, v3, v4, v1);

                AddBox_Fill(posCentre, dimensions);
            }

            if (RenderType == RenderTypeEnum.Outline || RenderType == RenderTypeEnum.OutlineAndFill)
            {
            }
        }

        public void AddBox_Fill(Vector3 posCentre, Vector3 dimensions)
        {
        }

        public void AddBox_Outline(Vector3 posCentre, Vector3 dimensions)
        {
        }

        private void SetupDebugMeshObject()
        {
            // Parents.First() throws when the component has no parent; the new object sits at the
            // origin and CanSave false keeps it out of saving.
            debugMeshObj = Parents.First().AddGameObject(null, debugMeshName, new Vector3(0,0,0));
            debugMeshObj.CanSave = false;

            meshComponent = debugMeshObj.AddComponent<MeshComponent>();
        }

        private void UpdateDebugMeshObject()
        {
            // Clearing first makes each FinaliseData replace the geometry rather than stack
            // another part.
            meshComponent.ClearParts();

            AddVerticesToMesh(meshComponent, worldSpacePoints);
        }

        private void AddVerticesToMesh(MeshComponent mesh, List<DebugPoint> vertexPoints)
        {
            // The material is disposed when the using block ends, after AddPart has been given it;
            // only meshPart is kept.
            MeshPart<DebugPoint> meshPart;

            // by exporting the material as "ColorAlpha" we should get a nice parameter block. 
            using (Material material = Material.FromFile("Shaders/Default.bdae", "ColorAlpha"))
            {
                // in addition to the parameter block in the BDAE, we also need to supply the following flags about how we
                // would like to render the objects, these seem to be missing from the bdae files, even though the JIT shaders
                // are exported and are almost human readable
                material.DepthTestEnabled = true;
                material.DepthWriteEnabled = true;
                material.BlendMode = BlendMode.Alpha;

                // create a mesh part, to draw our geometry. This will result in a single draw call per MeshPart
                meshPart = mesh.AddPart<DebugPoint>(PrimitiveType.TriangleList, vertexPoints.Count, 0, material);
            }

            meshPart.SetVertices(vertexPoints.ToArray());
			// Integer division, so 36 vertices give 12 triangles, and any one or two leftover
			// vertices are not counted.
			meshPart.PrimitiveCount = vertexPoints.Count / 3;
            // if the geometry changes at any point, you need to recalculate the mesh's bounding box OR you will get terrible 
            // Z culling artifacts when rendering the mesh
            mesh.UpdateBoundingBox();
        }

        public void SetVisibility(bool _visibleStatus)
        {
            isVisible = _visibleStatus;
        }

        /// <summary>
        /// The component itself is excluded from saving, like its mesh object.
        /// </summary>
        protected override void OnCreate()
        {
            CanSave = false;
        }

        /// <summary>
        /// Sets fill mode with an alpha of 128, which the material's alpha blending draws
        /// half-transparent, and adds a 10×20×30 box at the origin; FinaliseData is still needed to
        /// show it.
        /// </summary>
        public void BuildTestData()
        {
            int cols = 10;
            float xColPos = 1.0f / cols;
            LineWidth = 1.0f;

            RenderType = RenderTypeEnum.Fill;

            FillColor = new Color32(64, 64, 200, 128);

            AddBox(new Vector3(0, 0, 0), new Vector3(10, 20, 30));
        }
    }
}
