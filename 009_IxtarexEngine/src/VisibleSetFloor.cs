/*
 * Derives a visibility profile from another component's mesh by counting vertices or triangles and
 * turning profileRange into profileMin and profileMax bounds. OnCreate picks the source mesh and
 * recomputes the profile. Each profile setter stores its value and calls OnCreate again, so the
 * bounds follow every change.
 */
using Ixtarex.Aspects;
using Ixtarex.Util;
using System;
using System.Collections.Generic;

namespace Ixtarex.Engine
{
    [Component("Graphics/Visibility/Floor", false)]
    public partial class VisibleSetFloor : MeshComponent, IFastAccess
    {
        private float profileHeight;

        private int profileTotal;
        private int profileMin, profileMax;

        private VisibilityProfileElementType profileElement;
        private VisibilityProfileMode profileMode;

        private MeshComponent targetMesh;

        private void UpdateProfile()
        {
            if (targetMesh != null && targetMesh.Mesh != null)
            {
                MeshData data = default(MeshData); ;
                data.vertices = new Vector3[targetMesh.Mesh.VertexCount];
                data.normals = new Vector3[targetMesh.Mesh.VertexCount];
                targetMesh.Mesh.CopyData(data);

                if (data.vertices != null)
                {
                    profileTotal = 0;
                    // Face mode treats the index buffer as a triangle list, three indices per
                    // face.
                    if (profileElement == VisibilityProfileElementType.Vertex)
                        profileTotal = data.vertices.Length;
                    else if (profileElement == VisibilityProfileElementType.Face)
                        profileTotal = targetMesh.Mesh.IndexCount / 3;

                    // Example with 100 vertices and profileRange 10..30: Range mode gives
                    // profileMin 30-10=20 and other modes give 10; profileMax is 100-30=70 in
                    // both.
                    if (profileMode == VisibilityProfileMode.Range)
                        profileMin = profileRange.Max - profileRange.Min;
                    else
                        profileMin = profileRange.Min;
                    profileMax = profileTotal - profileRange.Max;
                }
            }
        }

        protected override void OnCreate()
        {
            // The source mesh is read again on every OnCreate call, including the calls from the
            // setters below.
            targetMesh = loadMeshFromOtherComponent;
            UpdateProfile();
        }

        [Verb]
        private void Refresh()
        {
            UpdateProfile();
        }

        public VisibilityProfileElementType ProfileElement { set { profileElement = value; OnCreate(); } }
        public VisibilityProfileMode ProfileMode { set { profileMode = value; OnCreate(); } }

        public float ProfileHeight { set { profileHeight = value; OnCreate(); } }
        /// <summary>
        /// ForceRange is applied to the incoming value before it is stored and the profile
        /// recomputed.
        /// </summary>
        public Range<int> ProfileRange { set { value.ForceRange(); profileRange = value; OnCreate(); } }

        #region FastAccess
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
        {
            {new FastTokenKey("profileHeight"),0},
            {new FastTokenKey("profileRange"),1},
        };
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            FastAccessUtility.FastAccess(this, ref __FastAccessMap, token, level, value);

            // After FastAccess stores the raw value, tokens 0 and 1 are routed through the
            // property setters so the profile is recomputed as well.
            switch (token)
            {
                case 0:
                    ProfileHeight = (float)value;
                    break;
                case 1:
                    ProfileRange = (Range<int>)value;
                    break;
            }

        }
        #endregion
    }
}
