/*
 * Places a camera object at a distance from an ICameraFocus, smoothing how the focus's distance
 * gain, focal offset and ground height change. OnUpdate advances the smoothed values, and
 * OnBeforeRender repositions the object from them each rendered frame. Assigning a different Focus
 * calls Recentre, which snaps the smoothed values to the new target so the camera does not glide
 * over from the old one.
 */
using Game.Components;
using Ixtarex.Engine;
using Ixtarex.Logs;
using Sim = TORBELIX.sim;
using Ixtarex.Casper;
using Ixtarex.Aspects;
using Ixtarex.Collections;
using Ixtarex.Util;

namespace TORBELIX.sim {
	[KeepInHeadlessMode (false)]
	public class GameCameraComponent : Component {
		public interface ICameraFocus {
			Vector3 FocalPoint { get; }
			Vector3 FocalOffset { get; }
			float DistanceGain { get; }
			float DistanceGainTime { get; }
			bool Grounded { get; }
		}

		private ICameraFocus focus;
		private CameraComponent camera;

		private float distanceGainLerp;
		private float distanceGainVelocity;
		private Vector3 focalOffsetLerp;

		private float heightRangeCentre;
		private float groundedHeight;
		private float groundedHeightVelocity;

		public float DistanceFromPlayer { get; set; } = 23f;
		public Angle Yaw { get; set; } = Angle.FromDegrees(45);
		public Angle Pitch { get; set; } = Angle.FromDegrees(60);
		public float VerticalOverride { get; set; } = 20f;
		public Vector3 LookOffset { get; set; } = new Vector3(0, 0, 0);
		public Angle FOV {
			// Until OnStart caches the CameraComponent, FOV reads and writes go through
			// GetComponent.
			get => camera == null ? GetComponent<CameraComponent>().FOV : camera.FOV;
			set
			{
				if (camera == null)
					GetComponent<CameraComponent>().FOV = value;
				else
					camera.FOV = value;
			}
		}

		public ICameraFocus Focus {
			get => focus;
			set {
				if (focus != value) {
					focus = value;
					Recentre();
				}
			}
		}

		public override void OnStart() {
			base.OnStart();
			camera = GetComponent<CameraComponent>();
		}

		public override void OnUpdate() {
			base.OnUpdate();

			if (Focus != null) {
				distanceGainLerp = GameMath.SmoothDamp(distanceGainLerp, Focus.DistanceGain, ref distanceGainVelocity, Time.FromSeconds(Focus.DistanceGainTime), World.DeltaTime);
				// The lerp factor is the frame time in seconds, so the offset closes about that
				// fraction of the remaining gap each frame.
				focalOffsetLerp = Vector3.Lerp(focalOffsetLerp, Focus.FocalOffset, World.DeltaTime.Seconds);
                if (Focus.Grounded)
                {
					// The ground height follows the focus height only while grounded, with a one
					// second smoothing time.
					groundedHeight = GameMath.SmoothDamp(groundedHeight, Focus.FocalPoint.Y, ref groundedHeightVelocity, Time.FromSeconds(1), World.DeltaTime);
				}
				else
				{
					// Zeroing the velocity holds the last ground height and lets it restart from
					// rest when the focus lands again.
					groundedHeightVelocity = 0f;
				}
			}
		}

		public override void OnBeforeRender(RenderInfo renderInfo) {
			base.OnBeforeRender(renderInfo);
			UpdatePositionAndRotation();
		}

		public void Recentre() {
			if (Focus != null) {
				distanceGainLerp = Focus.DistanceGain;
				distanceGainVelocity = 0;
				focalOffsetLerp = Focus.FocalOffset;

				heightRangeCentre = Focus.FocalPoint.Y;

				UpdatePositionAndRotation();
			}
		}

		private void UpdatePositionAndRotation() {
			if (Focus != null) {
				Quaternion rotation = Quaternion.FromYawPitch(Yaw, -Pitch);
				Vector3 focalPoint = Focus.FocalPoint;
				Vector3 point = focalPoint;
				float height = point.Y - groundedHeight;
				height = point.Y - groundedHeight;
				// Height above the last ground height, clamped to 0..VerticalOverride, feeds
				// offsetY, which shortens the distance along the view axis.
				height = GameMath.Clamp(height, 0, VerticalOverride);

				float pitchComplement = (Angle.FromDegrees(90f).Radians - Pitch.Radians);
				float offsetY = height * GameMath.Acos(Angle.FromRadians(pitchComplement).Radians).Radians;

				// With a distance of 23, no gain and offsetY 0, the object sits 23 units from the
				// focal point plus offset along the axis rotated by Yaw and negated Pitch.
				GameObject.WorldPosition = point + focalOffsetLerp + rotation * new Vector3(0, 0, DistanceFromPlayer + distanceGainLerp - offsetY);
			}
		}
	}
}
