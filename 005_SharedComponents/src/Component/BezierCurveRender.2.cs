/*
 * Builds a square tube mesh of side Width along a BezierCurve, sampling it at up to 26 progress
 * values between MinLimit and MaxLimit. At each sample, ReloadMesh derives a frame from three
 * nearby curve points and places the four corners of a cross-section. Four lists each collect two
 * of those corners per sample, and CreateSplineMesh turns each list into a triangle strip using
 * the material of the object's MaterialComponent. Every property setter rebuilds the mesh once the
 * component has been created, and OnCreate builds it the first time.
 */
namespace SharedComponents.Component
{
    using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;

public class BezierCurveRender: MeshComponent
    {
        /// <summary>
        /// uv holds the sample's progress in all three components; CreateSplineMesh copies it into
        /// the vertex Normal, so that channel carries progress along the curve rather than a
        /// surface direction.
        /// </summary>
        public struct SplineVertex 
        {
         public Vector3 position;
         public Vector3 uv;
        }

        #region General params
        private BezierCurve m_curve = null;
        private float m_width = .3f;
        #endregion

        #region setter for Width 
        public float Width
        {
            get
            {
                return m_width;
            }
            set
            {
                m_width = value;
                if (Created)
                {
                    ReloadMesh();
                }
            }
        }
        #endregion

        #region setter for BezierCurve 
        public BezierCurve BezierCurve {
            get
            {
                return this.m_curve;
            }
            set
            {
                this.m_curve = value;
                if (Created)
                {
                    this.ReloadMesh();
                }
            }
        }
        #endregion

        #region Color params

        Color32 m_color = Color32.White;

        [Browsable(false)]
        public Color32 Color
        {
            get
            {
                return m_color;
            }
            set
            {
                m_color = value;
                if (Created)
                {
                    ReloadMesh();
                }
            }
        }
        #endregion

        #region MinLimit params

        /// <summary>
        /// The setters keep minLimit at or below maxLimit: a MinLimit above the current maximum is
        /// lowered to it, and MaxLimit is raised to minLimit in the same way.
        /// </summary>
        private float minLimit = 0f;
        [Range(0f,1f)]
        public float MinLimit
        {
            get
            {
                return minLimit;
            }
            set
            {
                minLimit = GameMath.Min(maxLimit, value);
                if (Created)
                {
                    ReloadMesh();
                }
            }
        }
        #endregion

        #region MaxLimit params
        private float maxLimit = 1f;
        [Range(0f, 1f)]
        public float MaxLimit {
            get
            {
                return maxLimit;
            }
            set
            {
                maxLimit = GameMath.Max(minLimit, value);
                if (Created)
                {
                    ReloadMesh();
                }
            }
        }
        #endregion
        /// <summary>
        /// Let only the first sample below MinLimit, or above MaxLimit, snap to that limit; later
        /// ones are skipped, so the tube ends exactly at the limits.
        /// </summary>
        private bool minLimitApplied = false;
        private bool maxLimitApplied = false;
        /// <summary>
        /// 25 sections give 26 samples at i/25, a step of 0.04.
        /// </summary>
        private const int k_meshSectionCount = 25;

        [Verb()]
        public void Reload()
        {
            ReloadMesh();
        }

        protected override void OnCreate()
        {
            ReloadMesh();
            base.OnCreate();
        }

        /// <summary>
        /// Each vertex gets the same Color. Fewer than 3 points throws, which means fewer than two
        /// samples survived the limits.
        /// </summary>
        private MeshPart<GeometryFactory.GeometryVertex> CreateSplineMesh(MeshComponent meshComponent, SplineVertex[] points, Material mat)
        {
            if (points.Length < 3)
            {
                throw new GraphicsException("Insufficient points count for polygon creation: '3' are required at minimum.");
            }

            int numberOfVertices = points.Length;
            GeometryFactory.GeometryVertex[] colorVertices = new GeometryFactory.GeometryVertex[numberOfVertices];

            int numberOfTriangleVertices = (numberOfVertices - 2) * 3;
            int[] triangleIndices = new int[numberOfTriangleVertices];

            for (int i = 0; i < points.Length; i++)
            {
                colorVertices[i].Position = points[i].position;
                colorVertices[i].Color = Color;
                colorVertices[i].Normal = points[i].uv;
            }


            // Each consecutive triple v, v+1, v+2 becomes one triangle, giving n - 2 triangles for
            // n vertices; 26 samples make 52 vertices and 50 triangles.
            for (int p = 0, v = 0; p < numberOfTriangleVertices - 2; p += 3, v++)
            {
                triangleIndices[p] = v;
                triangleIndices[p + 1] = v + 1;
                triangleIndices[p + 2] = v + 2;
            }

            return GeometryFactory.CreateTrianglePart(meshComponent, colorVertices, triangleIndices, mat);
        }

        public void ReloadMesh()
        {
            if (BezierCurve == null)
                return;
            // Clears the old parts so a rebuild replaces them instead of adding to them.
            if (PartCount != 0)
                ClearParts();
            var points1 = new List<SplineVertex>();
            var points2 = new List<SplineVertex>();
            var points3 = new List<SplineVertex>();
            var points4 = new List<SplineVertex>();
            var progress = 0f;
            SplineVertex vertex;
            Vector3 normal, tangent, fwd;
            // Offset between the three samples used for each frame; it is also the margin kept
            // from both ends of the curve.
            var Progress = 0.001f;
            minLimitApplied = false;
            maxLimitApplied = false;
            // With MinLimit 0.1 and MaxLimit 0.5, i = 0 snaps to 0.1, i = 1 and 2 are skipped, i =
            // 3..12 give 0.12..0.48, i = 13 snaps to 0.5, and the rest are skipped: 12 samples.
            for (int i = 0; i <= k_meshSectionCount; i++)
            {
                progress = i / (float)k_meshSectionCount;
                if (progress < minLimit)
                {
                    if (minLimitApplied == false)
                    {
                        progress = minLimit;
                        minLimitApplied = true;
                    }
                    else
                        continue;
                }
                if (progress > maxLimit)
                {
                    if (maxLimitApplied == false)
                    {
                        progress = maxLimit;
                        maxLimitApplied = true;
                    }
                    else
                        continue;
                }
                // Squeezes progress into [0.001, 0.999], so 0 becomes 0.001, 0.5 stays 0.5 and 1
                // becomes 0.999; this keeps the samples at ±0.001 inside [0,1].
                progress = progress * (1 - 2 * Progress) + Progress;

                Vector3 prev = this.BezierCurve.GetPointLocal(GameMath.Max(0f, progress - Progress));
                Vector3 next = this.BezierCurve.GetPointLocal(progress);
                Vector3 nexta = this.BezierCurve.GetPointLocal(GameMath.Min(1f, progress + Progress));
                // Frame from three nearby samples: the cross product gives the bend-plane normal,
                // and a second cross product gives a side vector. On a straight stretch the first
                // cross product is zero, so the normal is then taken square to the curve and the up
                // axis (the right axis where the curve runs straight up).
                fwd = prev - next;
                fwd = fwd.Cross(nexta - next);
                if (fwd.IsZero)
                    fwd = (prev - next).Cross((prev - next).Cross(Vector3.Up).IsZero ? Vector3.Right : Vector3.Up);
                normal = fwd.GetNormalized();
                fwd = normal.Cross(prev - next);
                tangent = fwd.GetNormalized();
                // After scaling, the ±0.5 offsets below put each corner half a Width from the
                // curve on both axes, forming a square of side Width.
                normal *= Width;
                tangent *= Width;
                var uv = new Vector3(progress, progress, progress);

                // points1 takes the two +normal corners and points4 the two -normal corners;
                // points2 takes the +tangent corners and points3 the -tangent corners, giving one
                // face per list.
                vertex.position = next + normal * 0.5f + tangent * 0.5f;
                vertex.uv = uv;
                points1.Add(vertex);
                vertex.position = next + normal * 0.5f - tangent * 0.5f;
                vertex.uv = uv;
                points1.Add(vertex);
                vertex.position = next - normal * 0.5f + tangent * 0.5f;
                vertex.uv = uv;
                points2.Add(vertex);
                vertex.position = next + normal * 0.5f + tangent * 0.5f;
                vertex.uv = uv;
                points2.Add(vertex);
                vertex.position = next + normal * 0.5f - tangent * 0.5f;
                vertex.uv = uv;
                points3.Add(vertex);
                vertex.position = next - normal * 0.5f - tangent * 0.5f;
                vertex.uv = uv;
                points3.Add(vertex);
                vertex.position = next - normal * 0.5f + tangent * 0.5f;
                vertex.uv = uv;
                points4.Add(vertex);
                vertex.position = next - normal * 0.5f - tangent * 0.5f;
                vertex.uv = uv;
                points4.Add(vertex);

            }

            // Without a MaterialComponent no parts are created, so the mesh stays empty after the
            // clear above.
            var material = GameObject.GetComponent<MaterialComponent>();

            if (material != null)
            {
                CreateSplineMesh(this, points1.ToArray(), material.Material);
                CreateSplineMesh(this, points2.ToArray(), material.Material);
                CreateSplineMesh(this, points3.ToArray(), material.Material);
                CreateSplineMesh(this, points4.ToArray(), material.Material);
            }
        }
    }
}
