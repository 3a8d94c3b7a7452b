/*
 * Places a marker for a screen-space point. Inside the bounds, the marker sits on the point with
 * no arrow. Otherwise it is pushed to the bounds edge along the line from the bounds center, and
 * the arrow points toward the target. Update returns true only when the point is strictly inside.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;

namespace UserInterface.Shared.Hud
{
	[ImplementsFastAccess(typeof(MovieClip))]
	public abstract class DirectionalMarker : MovieClip
	{
		public MovieClip icon;
		public MovieClip arrow;

		Vector2 _screenPosition;

		protected DirectionalMarker()
		{
			MouseChildren = false;
		}

		public bool Update(Vector2 screenPosition, Rectangle bounds)
		{
			_screenPosition = screenPosition;
			return Update(bounds);
		}

		public bool Update(Rectangle bounds)
		{
			// Converts into the parent's space; without a parent, the screen position is used as
			// is.
			Vector2 direction = Parent?.GlobalToLocal(_screenPosition) ?? _screenPosition;
			if (direction.X > bounds.Left &&
			    direction.X < bounds.Right &&
			    direction.Y > bounds.Top &&
			    direction.Y < bounds.Bottom)
			{
				X = direction.X;
				Y = direction.Y;
				arrow.Visible = false;
				return true;
			}

			Vector2 center = bounds.Center;
			direction = direction - center;
			float halfWidth = bounds.Width / 2;
			float halfHeight = bounds.Height / 2;
			// Clamps along the ray from the center, scaling the other axis to keep the direction.
			// For example, with 200x100 bounds at the origin, an offset of (300, 60) becomes (100,
			// 20), which is already within halfHeight 50.
			if (direction.X > halfWidth)
			{
				direction.Y = (direction.Y * halfWidth) / direction.X;
				direction.X = halfWidth;
			}
			else if (direction.X < -halfWidth)
			{
				direction.Y = (-direction.Y * halfWidth) / direction.X;
				direction.X = -halfWidth;
			}

			if (direction.Y > halfHeight)
			{
				direction.X = (direction.X * halfHeight) / direction.Y;
				direction.Y = halfHeight;
			}
			else if (direction.Y < -halfHeight)
			{
				direction.X = (-direction.X * halfHeight) / direction.Y;
				direction.Y = -halfHeight;
			}

			X = center.X + direction.X;
			Y = center.Y + direction.Y;
			Angle angle = direction.AngleBetween(new Vector2(0f, -100f)) * ((direction.X > 0) ? 1 : -1);

			arrow.Visible = true;
			arrow.RotationZ = angle.Degrees;

			return false;
		}
	}
}
