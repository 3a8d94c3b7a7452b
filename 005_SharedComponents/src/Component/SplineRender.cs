/*
 * Abstract base for mesh components that render a spline. Its settings cover width, color, side
 * and section counts, tapered ends, and min and max limits restricted to the range 0 to 1.
 * Subclasses must supply IsValid, and the protected dirty flag is visible to them. Reload is
 * exposed as a verb and ReloadMesh as a public method.
 */
using System;
using System.ComponentModel;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace SharedComponents.Component
{
    public abstract class SplineRender : MeshComponent
    {
		/// <summary>
		/// Holds a cosine and sine pair for each of two angles, A and B.
		/// </summary>
		public struct PreCalculatedAngles
		{
			public float cosA;
			public float sinA;
			public float cosB;
			public float sinB;
		}

		private bool UseWidthToScaleT;
		protected bool dirty;
        private int meshSectionCount;
        private int meshSidesCount;
        private float m_width;
        private float minLimit;
        private float maxLimit;
        private bool minLimitApplied;
        private bool maxLimitApplied;

		public abstract bool IsValid();

        public float Width
        {
            set
            {
			}
        }

        /// <summary>
        /// Browsable(false) hides the color from property grids that honor System.ComponentModel
        /// attributes.
        /// </summary>
        [Browsable(false)]
        public Color32 SplineColor
        {
            set
            {
            }
        }

        [Range(0f, 1f)]
        public float MinLimit
        {
            set
            {
            }
        }

        [Range(0f, 1f)]
        public float MaxLimit
        {
            set
            {
            }
        }

        public int SideCount
        {
            set
            {
            }
        }

        public int SectionCount
        {
            set
            {
            }
        }

        public bool TaperedEnds
        {
            set
            {
            }
        }

        [Verb]
        public void Reload()
        {
        }

		public override void OnUpdate()
		{
		}

		protected override void OnCreate()
		{
		}

		public void ReloadMesh()
		{
		}

	}
}
