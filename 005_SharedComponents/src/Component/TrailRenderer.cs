/*
 * Declares a mesh component that renders a trail from a list of points. Each point is added with a
 * position, a time, right, up and front vectors, and an expired flag. Width over the trail's life
 * comes from WidthKeyframe entries, each pairing a width with a time ratio. The trail can face the
 * camera or one of three parent axes, Clear and RemoveLastPoints, which takes a count, manage the
 * points, and drawing is done in OnRender.
 */
using Ixtarex.Engine;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SharedComponents.Component
{
    public class TrailRenderer : MeshComponent
    {
        // Class for time-based keyframes
        public class WidthKeyframe
        {
            // Width at the keyframe
            private float width;

            // Place at the life of the trail
            private float timeRatio;

            public WidthKeyframe()
            {
            }

            public WidthKeyframe(float width, float timeRatio)
            {
            }

            public float Width
            {
                set
                {
                }
            }

            public float TimeRatio
            {
                set
                {
                }
            }
        }

        // Class holding a trail point info
        private class TrailPoint
        {
            public bool m_expired;
		}

        /// <summary>
        /// Camera is member 0, so an unset orientation field holds Camera.
        /// </summary>
        public enum TrailOrientation
        {
            Camera,
            ParentUp,
            ParentFront,
            ParentRight
        }

        private float minDistance;
        private float maxDistance;
        private float time;
        private TrailOrientation trailOrientation;
        private List<WidthKeyframe> widthKeyframes;
        private bool finishUp;
        private List<TrailPoint> m_points;
        private IntPtr m_textureHandleClamped;

        public float Time
        {
            set
            {
            }
        }

        public float MinDistance
        {
            set
            {
            }
        }

        public float MaxDistance
        {
            set
            {
            }
        }

        public List<WidthKeyframe> WidthKeyframes
        {
            set
            {
            }
        }

        /// <summary>
        /// Hidden from property grids by Browsable(false).
        /// </summary>
        [Browsable(false)]
        public bool FinishUp
        {
            set
            {
            }
        }

        public TrailOrientation Orientation
        {
            set
            {
            }
        }

        /// <summary>
        /// If the last argument is omitted, the point is added with expired set to false.
        /// </summary>
        public void AddTrailPoint(Vector3 position, Time time, Vector3 right, Vector3 up, Vector3 front, bool expired = false)
        {
        }

		public TrailRenderer() : base()
		{
        }

		public void Clear()
        {
		}

		public void RemoveLastPoints(int removeCount)
		{
		}

		public override void OnRender(RenderInfo renderInfo)
		{
		}

		protected void AddPointsFromParentPosition(CameraComponent camera, Time now)
		{
		} 

        private void SetTextureClamp(Texture texture)
        {
        }
    }
}
