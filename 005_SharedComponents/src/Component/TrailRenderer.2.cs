/*
 * Draws a ribbon behind a moving object, rebuilt as a fresh mesh on every render. Index 0 of the
 * point list is a live head that follows the object, index 1 is the newest stored point and the
 * oldest are at the end. A new point is stored once the head moves more than MinDistance from
 * index 1; width shrinks with age through WidthKeyframes, and old points at the tail are dropped
 * once they and their newer neighbour have both expired. AddTrailPoint lets callers insert points
 * with their own axes, mapping a world time to wall-clock time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace SharedComponents.Component
{
	public class TrailRenderer : MeshComponent
	{

		class TrailPoint
		{
			public Vector3 m_position;
			public DateTime m_time;

			public bool m_expired;

			// Axes given with the point; points the trail adds itself use the object's current axes.
			public bool m_hasAxes;
			public Vector3 m_right, m_up, m_front;
		}

		public enum TrailOrientation
		{
			Camera,
			ParentUp,
			ParentFront,
			ParentRight
		}

		public TrailOrientation Orientation { get; set; }

		/// <summary>
		/// Adds a point behind the live head, stamped with a world time, carrying its own right, up and
		/// front vectors. Points are live unless expired is passed as true.
		/// </summary>
		public void AddTrailPoint(Vector3 position, Time time, Vector3 right, Vector3 up, Vector3 front, bool expired = false)
		{
			var point = new TrailPoint
			{
				m_position = position,
				// An expired point is stamped a whole Time ago, as the gap points below: it has no width.
				m_time = expired ? DateTime.UtcNow.AddSeconds(-Time) : DateTime.UtcNow.AddSeconds((time - (World?.TotalTime ?? time)).TotalSeconds),
				m_expired = expired,
				m_hasAxes = true,
				m_right = right,
				m_up = up,
				m_front = front
			};
			// With an empty list the point becomes the head at index 0; otherwise it goes right
			// behind the head. The time maps world time to wall time: time 3 s with TotalTime 5 s
			// stamps it 2 s ago.
			m_points.Insert(Math.Min(1, m_points.Count), point);
		}

		/// <summary>Removes up to removeCount of the oldest points.</summary>
		public void RemoveLastPoints(int removeCount)
		{
			// Clamped so a count larger than the list just empties it.
			removeCount = Math.Min(removeCount, m_points.Count);
			m_points.RemoveRange(m_points.Count - removeCount, removeCount);
		}

		public class WidthKeyframe
		{
			public WidthKeyframe() { }
			public WidthKeyframe(float width, float timeRatio)
			{
				Width = width;
				TimeRatio = timeRatio;
			}

			public float Width { get; set; }

			public float TimeRatio { get; set; }
		}

		Vector3 m_lastPosition;

		IntPtr m_textureHandleClamped;

		public TrailRenderer()
		{

		}

		public void Clear()
		{
			ClearParts();
			m_points.Clear();
		}

		[Browsable(false)]
		public bool FinishUp { get; set; }

		/// <summary>
		/// Ordered from newest (the head) to oldest; the render pass relies on at least two
		/// entries.
		/// </summary>
		List<TrailPoint> m_points = new List<TrailPoint>();

		public float Time { get; set; } = 1.0f;

		public float MinDistance { get; set; } = 0.5f;

		public float MaxDistance { get; set; } = 10.0f;

		public List<WidthKeyframe> WidthKeyframes { get; set; } = new List<WidthKeyframe>
		{
			new WidthKeyframe(0.08f , 0),
			new WidthKeyframe(0.01656f , 1),
		};
		public override void OnRender(RenderInfo renderInfo)
		{
			var camera = renderInfo.Camera;
			if (camera != null)
			{
				// While FinishUp is set the head stays at the last position, so the trail stops
				// growing and only ages away.
				var pos = FinishUp ? m_lastPosition : GameObject.WorldPosition;

				m_lastPosition = pos;

				var now = DateTime.UtcNow;

				if (m_points.Count == 0)
				{
					TrailPoint newPoint = new TrailPoint();

					m_points.Insert(0, newPoint);
				}

				if (m_points.Count == 1)
				{
					TrailPoint newPoint = new TrailPoint();
					newPoint.m_position = pos;
					newPoint.m_time = now;

					m_points.Insert(1, newPoint);
				}



				// The head's time is refreshed only when it moves, so a still object's head ages
				// like any other point.
				if (m_points[0].m_position != pos)
				{
					m_points[0].m_position = pos;
					m_points[0].m_time = now;
				}

				var distSq = (m_points[0].m_position - m_points[1].m_position).LengthSq;

				if (distSq > MinDistance * MinDistance)
				{
					TrailPoint newPoint;

					// A jump longer than MaxDistance adds two points at both ends of the gap,
					// stamped one full Time in the past; from the next frame their t exceeds 1, so
					// they count as expired and the gap narrows out instead of a long bridge.
					if (distSq > MaxDistance * MaxDistance)
					{
						newPoint = new TrailPoint();
						newPoint.m_time = now.AddSeconds(-Time);
						newPoint.m_position = m_points[1].m_position;
						m_points.Insert(1, newPoint);

						newPoint = new TrailPoint();
						newPoint.m_time = now.AddSeconds(-Time);
						newPoint.m_position = m_points[0].m_position;
						m_points.Insert(1, newPoint);
					}

					newPoint = new TrailPoint();
					newPoint.m_position = pos;
					newPoint.m_time = now;
					m_points.Insert(1, newPoint);
				}

				ClearParts();

				bool reallyValid = m_points.Count > 2;

				// With just head and one point in the same place nothing is drawn, and the stored
				// point's time is kept current so it doesn't age while the object rests.
				if (m_points.Count == 2)
				{
					if (m_points[0].m_position != m_points[1].m_position)
					{
						reallyValid = true;
					}
					else
					{
						m_points[1].m_time = now;
					}
				}
				if (reallyValid)
				{
					var vertices = new GeometryFactory.GeometryVertex[m_points.Count * 2];
					var indices = new int[(m_points.Count - 1) * 2 * 3];


					for (int i = 0; i < m_points.Count; i++)
					{
						Vector3 aimVector = Vector3.Zero;

						var index = i - 1;
						if (index < 0)
						{
							index = 0;
						}
						// The direction runs from the previous point (or the head) to the first
						// later point at a different place, so duplicate positions don't leave a
						// zero direction.
						for (int j = index + 1; j < m_points.Count; j++)
						{
							aimVector = m_points[j].m_position - m_points[index].m_position;
							if (!aimVector.IsZero)
							{
								break;
							}
						}

						// Age as a fraction of Time, in seconds from ticks. With Time 1 and a
						// point 0.5 s old, t is 0.5 and the default keyframes give 0.08 + (0.01656
						// - 0.08) * 0.5 = 0.04828.
						float t = (float)(now.Subtract(m_points[i].m_time).Ticks / 10000000.0) / Time;

						float usefullT = GameMath.Clamp01(t);


						float width = 0;

						for (int key = 0; key < WidthKeyframes.Count - 1; key++)
						{
							if (usefullT >= WidthKeyframes[key].TimeRatio && usefullT <= WidthKeyframes[key + 1].TimeRatio)
							{
								var diff = WidthKeyframes[key + 1].TimeRatio - WidthKeyframes[key].TimeRatio;
								if (diff > 0)
								{
									width = GameMath.Lerp(WidthKeyframes[key].Width, WidthKeyframes[key + 1].Width, (t - WidthKeyframes[key].TimeRatio) / diff);
									if (width < 0)
									{
										width = 0;
									}
								}
							}
						}

						var toCam = (m_points[i].m_position - camera.GameObject.WorldPosition).GetNormalized();

						// The ribbon faces the camera, or the chosen axis of the point (or of the object).
						var point = m_points[i];
						var facing = Orientation == TrailOrientation.ParentUp ? (point.m_hasAxes ? point.m_up : GameObject.Up)
							: Orientation == TrailOrientation.ParentFront ? (point.m_hasAxes ? point.m_front : GameObject.Front)
							: Orientation == TrailOrientation.ParentRight ? (point.m_hasAxes ? point.m_right : GameObject.Right)
							: toCam;

						Vector3 aimVectorPerp = Vector3.Zero;
						if (!aimVector.IsZero)
						{
							aimVector.Normalize();
							aimVectorPerp = facing.Cross(aimVector).GetNormalized();
						}


						// The two edge vertices sit half the width either side, across both the
						// travel direction and the facing axis, then move into object space since
						// the mesh belongs to this object.
						vertices[i * 2].Position = GameObject.WorldToObject(m_points[i].m_position + aimVectorPerp * width * 0.5f);
						vertices[i * 2 + 1].Position = GameObject.WorldToObject(m_points[i].m_position - aimVectorPerp * width * 0.5f);

						// The normal slot carries the age ratio in x and the ribbon side in y
						// rather than a surface normal.
						vertices[i * 2].Normal = new Vector3(t, 0, 0);
						vertices[i * 2 + 1].Normal = new Vector3(t, 1, 0);

						vertices[i * 2].Color = Color32.White;
						vertices[i * 2 + 1].Color = Color32.White;

						m_points[i].m_expired = t > 1 || width == 0;
					}

					// Walks from the oldest end and stops at the first pair not both expired, so
					// at most the tail is trimmed; the mesh for this frame was already built from
					// the untrimmed list.
					for (int i = m_points.Count - 1; i > 0; i--)
					{
						if (m_points[i].m_expired && m_points[i - 1].m_expired)
						{
							m_points.RemoveAt(i);
						}
						else
						{
							break;
						}
					}

					// Each pair of neighbouring points makes one quad of two triangles: for three
					// points the 12 indices are (0,1,2), (2,1,3), (2,3,4), (4,3,5).
					for (int i = 0; i < indices.Length / 6; i++)
					{
						indices[i * 6] = i * 2;
						indices[i * 6 + 1] = i * 2 + 1;
						indices[i * 6 + 2] = i * 2 + 2;
						indices[i * 6 + 3] = i * 2 + 2;
						indices[i * 6 + 4] = i * 2 + 1;
						indices[i * 6 + 5] = i * 2 + 3;
					}


					var materialComp = GameObject.GetComponent<MaterialComponent>();
					if (materialComp != null)
					{
						var tex = materialComp.Material.GetParameter("Diffuse").GetTexture();
						if (tex != null)
						{
							// Clamping is set once per texture handle; the handle is recorded even
							// when setting it fails, so a failure is not retried each frame.
							if (tex.Handle != m_textureHandleClamped)
							{
								try
								{
									SetTextureClamp(tex);
								}
								catch
								{
									System.Console.WriteLine("WrapMode Crash");
								}

								m_textureHandleClamped = tex.Handle;
							}
						}
						// Without a MaterialComponent no part is made, though the points are still
						// updated.
						GeometryFactory.CreateTrianglePart(this, vertices, indices, materialComp.Material);
					}
				}
			}
			base.OnRender(renderInfo);
		}

		private void SetTextureClamp(Texture texture)
		{
			texture.WrapMode = TextureWrap.Clamp;
		}
	}
}
