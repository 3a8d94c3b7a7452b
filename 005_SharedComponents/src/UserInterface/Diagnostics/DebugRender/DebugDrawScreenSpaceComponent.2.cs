/*
 * Builds a debug overlay by collecting coloured triangles in screen-space coordinates and
 * uploading them to a mesh on a child game object. InitDrawing must run first, because it creates
 * that object and its MeshComponent. After that, ClearData empties the point list, the Add methods
 * append vertices in groups of three, and FinaliseData replaces the mesh parts with the current
 * list. The current RenderLayer, RenderType, colours and line width act as pen state that every
 * later Add call reads, so set them before drawing. Lines become thin quads, boxes and n-sided
 * shapes are split into triangle fills and line outlines, and the layer sets each vertex's depth.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Logs;
using System.Collections.Generic;
using System.Linq;

namespace SharedComponents.UserInterface.Diagnostics.DebugRender
{
    using Component = Ixtarex.Engine.Component;

    [AspectClass]
    public class DebugDrawScreenSpaceComponent : Component, IFastAccess
    {
        //-----------------------------------------------------------------------------
        //PUBLIC
        //-----------------------------------------------------------------------------
        public List<DebugPoint> screenSpacePoints = new List<DebugPoint>();

        /// <summary>
        /// Created in SetupDebugMeshObject. They stay null until InitDrawing has run.
        /// </summary>
        public GameObject debugMeshObj;
        public MeshComponent meshComponent;
        public Material debugMaterial;

        //-----------------------------------------------------------------------------
        [GenerateFastAccess]
        public RenderLayerEnum RenderLayer { get { return renderLayer; } set { renderLayer = value; } }

        /// <summary>
        /// The depth used by lines is the layer index times 0.001, so Back (7) gives 0.007.
        /// </summary>
        [GenerateFastAccess]
        public float RenderLayerZ { get { return (int)RenderLayer * layerSliceDepthZ; } }

        [GenerateFastAccess]
        public RenderTypeEnum RenderType { get { return renderType; } set { renderType = value; } }

        [GenerateFastAccess]
        public float LineWidthScale { get { return lineWidthScale; } set { lineWidthScale = value; } }

        [GenerateFastAccess]
        public Color32 FillColor { get { return fillColor; } set { fillColor = value; } }

        [GenerateFastAccess]
        public Color32 LineColor { get { return lineColor; } set { lineColor = value; } }

        //------------------------------------
        //PRIVATE
        //------------------------------------
        //Mesh
        private bool isVisible = false;
        private string debugMeshName = null;

        //Shape
        private RenderLayerEnum renderLayer;
        private float layerSliceDepthZ = 0.001f;
        private RenderTypeEnum renderType;

        private static int minNSides = 3;
        private static int maxNSides = 72;
        /// <summary>
        /// 360 / 72 gives a 5 degree step when a shape uses the maximum number of sides.
        /// </summary>
        private float angleIncAtMaxNSides = 360.0f / maxNSides;
        private float internalLineWidth = 0.001f;

        private Color32 fillColor;
        private Color32 lineColor;

        //Line
        private float lineWidthScale;
        /// <summary>
        /// Pen position shared by StartLine and LineTo, so each LineTo continues from the previous
        /// end point.
        /// </summary>
        private float startLineX;
        private float startLineY;


        //-------------------------------------------------------------------------------------------
        //PUBLIC (Functions)
        //...........................................................................................
        public void InitDrawing(string name)
        {
            debugMeshName = name; //Unique name per debug instance (in case there are multiple debug draw screen space components)
            // Must run before FinaliseData, which uses the meshComponent created here.
            SetupDebugMeshObject();
        }

        public void ClearData()
        {
            // Only empties the list, and the mesh keeps showing old geometry until FinaliseData
            // runs.
            screenSpacePoints.Clear();
        }

        public void FinaliseData()
        {
            // Rebuilds the mesh from the whole list, so call it after all Add calls for the frame.
            UpdateDebugMeshObject();
        }
        
        //-----------------------------------------------------------------------------
        public void StartLine(float startX, float startY)
        {
            startLineX = startX;
            startLineY = startY;
        }
        public void LineTo(float endX, float endY)
        {
            // Moves the pen to the end point so that the next LineTo chains on from here.
            AddLine(startLineX, startLineY, endX, endY);
            StartLine(endX, endY);
        }

        //...........................................................................................
        public void AddLine(float startX, float startY, float endX, float endY)
        {
            Vector3 start = new Vector3(startX, startY, RenderLayerZ);
            Vector3 end = new Vector3(endX, endY, RenderLayerZ);
            Vector3 lineVector = (end - start);

            // The direction is normalised and then scaled to the line thickness.
            lineVector.Normalize();
            lineVector *= LineWidthScale * internalLineWidth;

            //rotate normal 90 degrees anti-clockwise: (-y, x)
            Vector3 corner1 = start;
            // The (-y, x) offset puts the thickness on the left of the direction of travel. For
            // example, (0,0) to (1,0) at scale 1 gives corner1 (0,0.001) and corner2 (1,0.001).
            corner1.X -= lineVector.Y;
            corner1.Y += lineVector.X;

            Vector3 corner2 = end;
            corner2.X -= lineVector.Y;
            corner2.Y += lineVector.X;

            // Two triangles, (start, end, corner2) and (start, corner2, corner1), make up the thin
            // quad.
            screenSpacePoints.Add(new DebugPoint(start, LineColor));
            screenSpacePoints.Add(new DebugPoint(end, LineColor));
            screenSpacePoints.Add(new DebugPoint(corner2, LineColor));
            screenSpacePoints.Add(new DebugPoint(start, LineColor));
            screenSpacePoints.Add(new DebugPoint(corner2, LineColor));
            screenSpacePoints.Add(new DebugPoint(corner1, LineColor));
        }
        
        //...........................................................................................
        public void AddTriangle(float x1, float y1, float x2, float y2, float x3, float y3)
        {
            // Triangle depth is 0.01 per layer index, as the enum comments list (Back gives 0.07),
            // while AddLine uses RenderLayerZ at 0.001 per index.
            Vector3 point1 = new Vector3(x1, y1, (int)RenderLayer * 0.01f);
            screenSpacePoints.Add(new DebugPoint(point1, FillColor));

            Vector3 point2 = new Vector3(x2, y2, (int)RenderLayer * 0.01f);
            screenSpacePoints.Add(new DebugPoint(point2, FillColor));
            
            Vector3 point3 = new Vector3(x3, y3, (int)RenderLayer * 0.01f);
            screenSpacePoints.Add(new DebugPoint(point3, FillColor));
        }
        
        //...........................................................................................
        public void AddNSided(float centerX, float centerY, float radiusW, float radiusH, int numSides)
        {
            // The top-left corner is passed here and the callee adds half the size back, so
            // radiusW and radiusH act as full width and height. The shape spans centerX ± radiusW
            // / 2.
            DrawNSidedRegion(centerX - (radiusW / 2.0f), centerY - (radiusH / 2.0f), radiusW, radiusH, 0.0f, 360.0f, numSides);
        }
        private void DrawNSidedRegion(float x, float y, float width, float height, float startAngleDeg, float endAngleDeg, int numSides)
        {
            // The side count is clamped to the range 3 to 72, so 2 draws a triangle and 100 draws
            // 72 sides.
            if (numSides > maxNSides)
            {
                numSides = maxNSides;
            }
            else if (numSides < minNSides)
            {
                numSides = minNSides;
            }

            double startAngleRad = startAngleDeg * System.Math.PI / 180.0;
            double endAngleRad = endAngleDeg * System.Math.PI / 180.0;

            // This works out to 360 / numSides degrees. For example, 6 sides give a 60° step, and
            // over 0–360° numTris is ceil(6.0) = 6.
            double angleIncRad = angleIncAtMaxNSides * System.Math.PI / 180.0 * ((float)maxNSides / (float)numSides);
            int numTris = (int)System.Math.Ceiling((endAngleRad - startAngleRad) / angleIncRad);

            // An end angle at or below the start angle gives no triangles, so nothing is drawn.
            if (numTris < 1)
            {
                return;
            }

            // Spreads the range evenly across numTris steps, so the last step lands exactly on the
            // end angle.
            double angleInc = (endAngleRad - startAngleRad) / numTris;

            float halfWidth = width / 2.0f;
            float halfHeight = height / 2.0f;

            // Centre of the ellipse. Cos scales by halfWidth and Sin by halfHeight, so unequal
            // sizes give an ellipse.
            float offeredCenterX = x + halfWidth;
            float offeredCenterY = y + halfHeight;

            float startX = (float)(offeredCenterX + halfWidth * System.Math.Cos(startAngleRad));
            float startY = (float)(offeredCenterY + halfHeight * System.Math.Sin(startAngleRad));

            // Runs numTris + 1 times. At i = 0 the angle equals the start angle, so the end point
            // equals the start point, and steps 1 to numTris each advance one angleInc.
            for (int i = 0; i <= numTris; i++)
            {
                double angle = startAngleRad + (angleInc * i);

                float endX = (float)(offeredCenterX + halfWidth * System.Math.Cos(angle));
                float endY = (float)(offeredCenterY + halfHeight * System.Math.Sin(angle));

                if (RenderType == RenderTypeEnum.Fill || RenderType == RenderTypeEnum.OutlineAndFill)
                {
                    // A fan of triangles from the centre to each consecutive pair of rim points.
                    AddTriangle(offeredCenterX, offeredCenterY, startX, startY, endX, endY);
                }
                
                if(RenderType == RenderTypeEnum.Outline || RenderType == RenderTypeEnum.OutlineAndFill)
                {
                    // The pen is placed on the first rim point once, and later LineTo calls chain
                    // around the rim.
                    if (i == 0)
                    {
                        StartLine(startX, startY);
                    }
                    LineTo(endX, endY);
                }
                
                startX = endX;
                startY = endY;
            }
        }


        //...........................................................................................
        public void AddBox(float cX, float cY, float width, float height)
        {
            // Converts the centre and size into corners, so (0.5, 0.5, 1, 1) covers 0 to 1 on both
            // axes.
            float minX = cX - (width / 2.0f);
            float minY = cY - (height / 2.0f);
            float maxX = minX + width;
            float maxY = minY + height;

            if (RenderType == RenderTypeEnum.Fill || RenderType == RenderTypeEnum.OutlineAndFill)
            {
                AddBox_Fill(minX, minY, maxX, maxY);
            }
            
            if(RenderType == RenderTypeEnum.Outline || RenderType == RenderTypeEnum.OutlineAndFill)
            {
                AddBox_Outline(minX, minY, maxX, maxY);
            }
        }
        public void AddBox_Fill(float minX, float minY, float maxX, float maxY)
        {
            // The diagonal from min to max splits the box into two triangles.
            AddTriangle(minX, minY, minX, maxY, maxX, maxY);
            AddTriangle(minX, minY, maxX, maxY, maxX, minY);
        }
        public void AddBox_Outline(float minX, float minY, float maxX, float maxY)
        {
            // Closed loop of four chained lines that ends back at the minimum corner.
            StartLine(minX, minY);
            LineTo(maxX, minY);
            LineTo(maxX, maxY);
            LineTo(minX, maxY);
            LineTo(minX, minY);
        }


        //-------------------------------------------------------------------------------------------
        //PRIVATE (Functions)
        //...........................................................................................
        private void SetupDebugMeshObject()
        {
            // Parents.First() throws if the component has no parent. The new object sits at the
            // origin under that parent.
            debugMeshObj = Parents.First().AddGameObject(null, debugMeshName, new Vector3(0, 0, 0), null);
            // Excluded from saving, like the component itself in OnCreate.
            debugMeshObj.CanSave = false;
            meshComponent = debugMeshObj.AddComponent<MeshComponent>();
            meshComponent.SetAutomaticCulling(E_CULLING_TYPE.E_CULL_NONE); //Avoid Culling the full-screen quad
        }
        private void UpdateDebugMeshObject()
        {
            // Clearing first makes each finalise replace the previous geometry instead of stacking
            // new parts on top.
            meshComponent.ClearParts();
            AddVerticesToMesh(meshComponent, screenSpacePoints);
        }

        //...........................................................................................
        private void AddVerticesToMesh(MeshComponent mesh, List<DebugPoint> vertexPoints)
        {
            MeshPart<DebugPoint> triangleListPart;
            using (Material material = Material.FromFile("Shaders/DebugScreenSpace.bdae", "ColoredTriList"))
            {
                // Depth testing and writing let the layer depths decide which shapes appear in
                // front.
                material.DepthTestEnabled = true;
                material.DepthWriteEnabled = true;

                triangleListPart = mesh.AddPart<DebugPoint>(PrimitiveType.TriangleList, vertexPoints.Count, 0, material);
            }
            triangleListPart.SetVertices(vertexPoints.ToArray());
            // Integer division. The Add methods append points in groups of three or six, so the
            // count divides exactly.
            triangleListPart.PrimitiveCount = (vertexPoints.Count / 3);
            mesh.UpdateBoundingBox();
        }

        //...........................................................................................
        public void SetVisibility(bool _visibleStatus)
        {
            isVisible = _visibleStatus;
        }

        //...........................................................................................
        protected override void OnCreate()
        {
            // Marks the component as not savable, as with its mesh object.
            CanSave = false;
        }

        //-------------------------------------------------------------------------------------------
        public struct DebugPoint
        {
            /// <summary>
            /// Vertex layout for the mesh: the position goes to the position slot and the colour to
            /// colour channel 0.
            /// </summary>
            [VertexPosition]
            public Vector3 Position;

            [VertexColor(0)]
            public Color32 Color;

            public DebugPoint(Vector3 position, Color32 color)
            {
                this.Position = position;
                this.Color = color;
            }
        }
        public enum RenderLayerEnum
        {
            Front = 0,      //0.00f
            Layer1 = 1,     //0.01f depth, etc
            Layer2 = 2,     //0.02f
            Layer3 = 3,     //0.03f
            Layer4 = 4,     //0.04f
            Layer5 = 5,     //0.05f
            Layer6 = 6,     //0.06f
            Back = 7      //0.07f
        }
        public enum RenderTypeEnum
        {
            /// <summary>
            /// Outline draws lines only, Fill draws triangles only, and OutlineAndFill draws both,
            /// with the fill first.
            /// </summary>
            Outline = 0,
            Fill,
            OutlineAndFill
        }
        
        /// <summary>
        /// Demo scene that only appends points. The caller still has to call FinaliseData for it to
        /// appear.
        /// </summary>
        public void RenderTestLines()
        {
            int numElements = 10;
            // 0.1, so ten items are spaced across the 0 to 1 width.
            float screenSpaceX = 1.0f / (float)(numElements);

            LineWidthScale = 1.0f;

            RenderLayer = RenderLayerEnum.Back;
            RenderType = RenderTypeEnum.Fill;
            FillColor = new Color32(64, 64, 200, 255);
            // A background quad covering 0 to 1 on both axes, on the Back layer.
            AddBox((0.5f), (0.5f), 1.0f, 1.0f); //Quad

            RenderLayer = RenderLayerEnum.Front;
            LineColor = Color32.White;
            FillColor = new Color32(200, 200, 200, 128);

            RenderType = RenderTypeEnum.Outline;
            for(int i = 0; i < numElements; i++)
            {
                // Each row steps from 3 sides up to 12 as i grows.
                AddNSided((screenSpaceX * i), 0.2f, 0.04f, 0.04f, 3 + i);
            }

            RenderType = RenderTypeEnum.OutlineAndFill;
            for (int i = 0; i < numElements; i++)
            {
                AddNSided((screenSpaceX * i), 0.4f, 0.04f, 0.04f, 3 + i);
            }

            RenderType = RenderTypeEnum.Fill;
            for (int i = 0; i < numElements; i++)
            {
                AddNSided((screenSpaceX * i), 0.6f, 0.04f, 0.04f, 3 + i);
            }
            
            LineColor = Color32.Red;
            FillColor = Color32.Green;

            RenderType = RenderTypeEnum.OutlineAndFill;
            for (int i = 0; i < numElements; i++)
            {
                // The scale accumulates rather than resetting, giving 1, 2, 4, 7, 11 and so on, up
                // to 46 at i = 9.
                LineWidthScale += (i);

                AddBox((screenSpaceX * i), 0.5f, 0.05f, 0.05f);
            }

            //--------------------------
            //Lines Test
            LineColor = Color32.White;
            LineWidthScale = 1.0f;
            for (int i = 0; i < numElements; i++)
            {
                LineWidthScale += (i);

                // Diagonal lines rising from y 0 to y 1, each one 0.1 wide, with the same growing
                // thickness.
                StartLine(i * screenSpaceX, 0.0f);
                LineTo((i + 1) * screenSpaceX, 1.0f);
            }
        }
    }
}
