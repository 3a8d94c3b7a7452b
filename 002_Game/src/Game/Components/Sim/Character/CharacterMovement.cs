/*
 * Moves a character in fixed steps, keeping its position and velocity in the coordinates of an
 * active movement space object so it is carried along when that object moves. Each
 * OnConstantUpdate builds a new velocity from the stored command, with air friction and gravity
 * when airborne or ground friction, surface-projected acceleration and a speed clamp when
 * grounded. UpdateSimPosition then sweeps that velocity in world space against ground colliders,
 * samples the ground under the feet, updates the airborne flag and snaps to the ground. OnStart
 * must run first to set the space and local position. IFastAccess members read and write the same
 * fields by token.
 */
using Game.Components.Sim.Character.MovementStateMachiene;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using TORBELIX.sim;
using System;
using System.Collections.Generic;
using System.Linq;
using Game.Components.Sim.MovementStateMachiene;

namespace Game.Components.Sim.Character
{
	public sealed class CharacterMovement : SpatialObject, IFastAccess
	{
		/// <summary>
		/// Gates only the red hit lines drawn by the two collision checks; the green no-hit lines
		/// are drawn either way.
		/// </summary>
		public static bool DrawCollisionDebug { get; set; } = true;
		/// <summary>
		/// Duration passed to every DrawDebug.DrawLine call in this class.
		/// </summary>
		public static float DebugLineKeepTime { get; set; } = 5.0f;
		/// <summary>
		/// World-space distance the position is pushed back, opposite the travel direction, after
		/// each hit; it is not scaled by the time step.
		/// </summary>
		public static float CollisionSeperationDistance { get; set; } = 1.0f;

		public enum InputType
		{
			NONE,
			DIRECTION,
			DESTINATION
		}

		[FastToken(1)] private float m_movementSpeed;

		public float MovementSpeed { get => m_movementSpeed; set => m_movementSpeed = value; }

		/// <summary>
		/// Starts as DIRECTION with a zero direction vector, so HasActiveMovementCommand reports
		/// true while the command adds no acceleration until a direction is set.
		/// </summary>
		[FastToken(2)] private InputType m_inputType = InputType.DIRECTION;

		/// <summary>
		/// Object whose space m_movementWorldTarget is expressed in; GetMovementTarget converts the
		/// point through it with ObjectToWorld on each call, so a moving target space moves the
		/// destination.
		/// </summary>
		[FastToken(3)] private GameObject m_movementTargetSpace;
		[FastToken(4)] private Vector3 m_movementWorldTarget;

		[FastToken(5)] private Vector3 m_movementDirectionTarget;

		[FastToken(6)] private float m_footSnapDistance;

		public float FootSnapDistance { get => m_footSnapDistance; set => m_footSnapDistance = value; }

		[FastToken(7)] private bool m_isAirborn;

		public bool IsAirborn => m_isAirborn;

		/// <summary>
		/// Velocity in the active movement space's coordinates, rotated to world only for the
		/// collision sweep and GetTravelVelocity; ChangeMovementSpace re-expresses it when the
		/// space changes.
		/// </summary>
		[FastToken(8)] private Vector3 m_localVelocity;

		/// <summary>
		/// Scratch world velocity rebuilt at the start of each UpdateSimPosition and reduced along
		/// each hit direction during that step's sweeps.
		/// </summary>
		[FastToken(9)] private Vector3 m_worldVelocity;

		/// <summary>
		/// Position in the active space's coordinates; the world position is rebuilt from it each
		/// step, which is what makes the character follow a moving space.
		/// </summary>
		[FastToken(10)] private Vector3 m_currentLocalPosition;

		[FastToken(11)] private GameObject m_activeMovementSpace;

		/// <summary>
		/// Ground from the highest sample taken by GetGroundDetails; its height drives landing,
		/// takeoff and snapping.
		/// </summary>
		[FastToken(12)] private GroundDetails m_currentGround;

		[FastToken(13)] private float m_footVerticalOffset;

		public float FootVerticalOffset { get => m_footVerticalOffset; set => m_footVerticalOffset = value; }

		/// <summary>
		/// Horizontal X and Z offsets from the feet center at which ground is sampled; an empty
		/// list leaves m_currentGround unchanged.
		/// </summary>
		[FastToken(14)] private List<Vector2> m_feetOffsets;

		public List<Vector2> FeetOffsets { get => m_feetOffsets; set => m_feetOffsets = value; }

		[FastToken(15)] private float m_frictionMultiplier;

		public float FrictionMultiplier { get => m_frictionMultiplier; set => m_frictionMultiplier = value; }
		[FastToken(16)] private float m_airFriction;

		public float AirFrictionMultiplyer { get => m_airFriction; set => m_airFriction = value; }

		[FastToken(17)] private float m_characterAcceleration;

		public float CharacterAcceleration { get => m_characterAcceleration; set => m_characterAcceleration = value; }
		[FastToken(18)] private float m_airCharacterAcceleration;

		public float CharacterAccelerationInAir { get => m_airCharacterAcceleration; set => m_airCharacterAcceleration = value; }

		[FastToken(19)] private int m_maxCollisionResolutionAttempts;

		public int MaxCollisionResolutionAttempts { get => m_maxCollisionResolutionAttempts; set => m_maxCollisionResolutionAttempts = value; }

		public float Gravity { get; set; }

		public GameObject DefaultGroundObject { get; set; }

		public CharacterMovement()
		{
			m_activeMovementSpace = DefaultGroundObject;
		}

		/// <summary>
		/// Velocity is computed before moving, and the air or ground branch is picked from the flag
		/// left by the previous step's UpdateGroundAirState.
		/// </summary>
		public override void OnConstantUpdate()
		{
			base.OnConstantUpdate();

			if (IsAirborn)
			{
				CalculateNewAirVelocity();
			}
			else
			{
				CalculateGroundVelocity();
			}

			UpdateSimPosition();
		}

		public override void OnStart()
		{
			// DefaultGroundObject must be assigned before start; the current world position is
			// converted into its object space, the base for all later movement.
			m_activeMovementSpace = DefaultGroundObject;
			m_currentLocalPosition = m_activeMovementSpace.WorldToObject(GameObject.WorldPosition);
		}

		/// <summary>
		/// Re-expresses velocity and position through world space, old space to world and then
		/// world to new space, so the world position and direction of motion stay continuous across
		/// the switch. An active space must already exist.
		/// </summary>
		public void ChangeMovementSpace(GameObject newMovementSpace)
		{
			m_localVelocity = m_activeMovementSpace.RotateObjectToWorld(m_localVelocity);
			m_currentLocalPosition = m_activeMovementSpace.ObjectToWorld(m_currentLocalPosition);

			m_activeMovementSpace = newMovementSpace;

			m_localVelocity = m_activeMovementSpace.RotateWorldToObject(m_localVelocity);
			m_currentLocalPosition = m_activeMovementSpace.WorldToObject(m_currentLocalPosition);
		}

		public void ClearMovementCommand()
		{
			m_inputType = InputType.NONE;
			m_movementWorldTarget = Vector3.Zero;
			m_movementDirectionTarget = Vector3.Zero;
			m_movementTargetSpace = null;
		}

		/// <summary>
		/// DIRECTION returns the stored vector unnormalized, so its length scales acceleration;
		/// DESTINATION returns the unit vector from the current world position toward the converted
		/// target.
		/// </summary>
		public Vector3 GetMovementDirection()
		{
			if (m_inputType == InputType.DIRECTION)
			{
				return m_movementDirectionTarget;
			}
			else if (m_inputType == InputType.NONE)
			{
				return Vector3.Zero;
			}
			else
			{
				return (GetMovementTarget() - GetWorldPos()).GetNormalized();
			}
		}

		public Vector3 GetMovementTarget()
		{
			return m_movementTargetSpace.ObjectToWorld(m_movementWorldTarget);
		}

		/// <summary>
		/// World-space velocity, rotated from the active space's local velocity.
		/// </summary>
		public Vector3 GetTravelVelocity()
		{
			return m_activeMovementSpace.RotateObjectToWorld(m_localVelocity);
		}

		public bool HasActiveMovementCommand()
		{
			if (m_inputType == InputType.NONE) return false;

			return true;
		}

		/// <summary>
		/// Stored as given; the ground step reads only its X and Z through
		/// GetSurfaceSpaceMovementCommand, while the air step adds all three components.
		/// </summary>
		public void SetLocalMovementDirection(Vector3 worldDirectionTarget)
		{
			m_movementDirectionTarget = worldDirectionTarget;
			m_inputType = InputType.DIRECTION;
		}

		/// <summary>
		/// The point is stored untransformed and later passed through movementSpace.ObjectToWorld,
		/// so callers give it in movementSpace's object coordinates.
		/// </summary>
		public void SetLocalMovementTarget(Vector3 worldTravelTaget, GameObject movementSpace)
		{
			m_movementTargetSpace = movementSpace;
			m_movementWorldTarget = worldTravelTaget;
			m_inputType = InputType.DESTINATION;
		}

		/// <summary>
		/// Keeps the highest hit among the foot samples, so on a step edge the character stands on
		/// the higher surface. Example: samples at 2.0, 2.5 and 1.8 leave height 2.5. Starting
		/// bestHeight at float.MinValue makes the first sample always win.
		/// </summary>
		private void GetGroundDetails()
		{
			var feetPos = GetFeetCenterPos();

			float bestHeight = float.MinValue;

			for (int i = 0; i < m_feetOffsets.Count; i++)
			{
				var footPos = feetPos + new Vector3(m_feetOffsets[i].X, 0, m_feetOffsets[i].Y);
				collisionProvider.SnapCoordToGround(footPos, out Vector3 groundPoint, 500, -500);

				float height = groundPoint.Y;
				if (height > bestHeight)
				{
					bestHeight = height;
					m_currentGround = new GroundDetails(height);
				}
			}
		}

		/// <summary>
		/// Resets ground details to defaults and returns to the default ground space, converting
		/// position and velocity through ChangeMovementSpace.
		/// </summary>
		private void GetDefaultGroundDetails()
		{
			m_currentGround = new GroundDetails();
			ChangeMovementSpace(DefaultGroundObject);
		}

		/// <summary>
		/// The feet center is the world position lowered by m_footVerticalOffset, the inverse of
		/// the snap in UpdateSimPosition that places the body that far above the ground.
		/// </summary>
		private Vector3 GetFeetCenterPos()
		{
			Vector3 feetPos = GetWorldPos();
			feetPos.Y -= m_footVerticalOffset;

			return feetPos;
		}

		private Vector3 GetWorldPos()
		{
			return m_activeMovementSpace.ObjectToWorld(m_currentLocalPosition);
		}

		/// <summary>
		/// Lands as soon as the ground height reaches or passes the feet, with no tolerance.
		/// </summary>
		private void UpdateIfStilInAir()
		{
			if (m_currentGround.m_height >= GetFeetCenterPos().Y)
			{
				m_isAirborn = false;
			}
		}

		/// <summary>
		/// Takes off only when the ground is more than m_footSnapDistance times the step length
		/// below the feet. Example: snap 2 and a 0.05 s step give 0.1, so feet at 10 stay grounded
		/// over ground at 9.95 and go airborne over ground at 9.8.
		/// </summary>
		private void UpdateIfStillOnGround()
		{
			if (m_currentGround.m_height < GetFeetCenterPos().Y - m_footSnapDistance * World.ConstantDeltaTime.Seconds)
			{
				m_isAirborn = true;
			}
		}

		private void UpdateGroundAirState()
		{
			if (IsAirborn)
			{
				UpdateIfStilInAir();
			}
			else
			{
				UpdateIfStillOnGround();
			}
		}

		private void ConvertGlobalVelocityTolocal()
		{
			m_activeMovementSpace.RotateWorldToObject(m_localVelocity);
		}

		/// <summary>
		/// Air friction scales the whole velocity, then Y is restored so only horizontal speed
		/// decays. Example: velocity (10, -3, 0), air friction 2, step 0.1 s gives (8, -3, 0)
		/// before acceleration and gravity. There is no speed clamp in the air.
		/// </summary>
		private void CalculateNewAirVelocity()
		{
			var surfaceSpaceVel = m_localVelocity;
			// Apply friction
			surfaceSpaceVel -= surfaceSpaceVel * (m_airFriction * World.ConstantDeltaTime.Seconds);
			surfaceSpaceVel.Y = m_localVelocity.Y;

			// Apply acceleration
			Vector3 surfaceSpaceMovementCommand = GetMovementDirection();

			surfaceSpaceVel += surfaceSpaceMovementCommand * (m_airCharacterAcceleration * World.ConstantDeltaTime.Seconds);

			// gravity
			surfaceSpaceVel += Vector3.Down * (Gravity * World.ConstantDeltaTime.Seconds);

			m_localVelocity = surfaceSpaceVel;
		}

		/// <summary>
		/// The command is projected onto the current ground plane, and friction is scaled by both
		/// the ground's friction and m_frictionMultiplier before acceleration is added.
		/// </summary>
		private void CalculateGroundVelocity()
		{
			var surfaceSpaceVel = m_localVelocity;
			Vector3 surfaceSpaceMovementCommand = GetSurfaceSpaceMovementCommand(GetMovementDirection(), m_currentGround.m_normal);

			var friction = m_currentGround.m_friction;

			// Apply friction
			surfaceSpaceVel -= surfaceSpaceVel * (friction * m_frictionMultiplier * World.ConstantDeltaTime.Seconds);

			// Apply acceleration
			var accelVel = surfaceSpaceMovementCommand * (m_characterAcceleration * World.ConstantDeltaTime.Seconds);

			surfaceSpaceVel += accelVel;

			// Clamp
			float velTotalLength = surfaceSpaceVel.Length;
			// Only the excess over m_movementSpeed is removed, and no more than this step's
			// acceleration along the velocity, so acceleration cannot push speed past the limit
			// but higher existing speed is left for friction. Example: limit 5, speed 6 after
			// adding accel (1,0,0) along the motion drops to 5; speed 9 with the same accel drops
			// only to 8.
			float velClamp = Math.Max(0, velTotalLength - m_movementSpeed);

			if (velClamp > 0)
			{
				var velDir = surfaceSpaceVel.GetNormalized();
				var commandDotVel = Math.Max(0, Vector3.Dot(velDir, accelVel));
				var clampMag = Math.Min(commandDotVel, velClamp);
				surfaceSpaceVel -= velDir * clampMag;
			}

			m_localVelocity = surfaceSpaceVel;
		}

		/// <summary>
		/// Both branches return the fraction of the path covered before a hit, or 1 with no hit,
		/// and set collisionWorldPos to the hit point or the path end.
		/// </summary>
		private float CheckForCollision(Line3 path, out Vector3 collisionWorldPos)
		{
			if (IsAirborn)
			{
				return CheckForAirCollision(path, out collisionWorldPos);
			}
			else
			{
				return CheckForGroundCollsion(path, out collisionWorldPos);
			}
		}

		private float CheckForAirCollision(Line3 path, out Vector3 collisionWorldPos)
		{
			var result = collisionProvider.CollideClosestWithLine(path, CollisionLayerGroups.AllGround);

			if (result.Collided)
			{
				collisionWorldPos = result.CollisionPoint;
				var normFrac = collisionWorldPos - path.Start;
				// Dividing Direction by its squared length makes the dot below the hit's projected
				// distance along Direction over Direction's length. Example: Direction (4,0,0),
				// hit offset (1,0,0) gives pathDirNorm (0.25,0,0) and a fraction of 0.25, clamped
				// to 0..1.
				var pathDirNorm = path.Direction * (1 / path.Direction.LengthSq);

				if (DrawCollisionDebug)
				{
					DrawDebug.DrawLine(new Line3(path.Start, collisionWorldPos), Color.Red, DebugLineKeepTime);
				}

				return Math.Max(Math.Min(Vector3.Dot(normFrac, pathDirNorm), 1.0f), 0.0f);
			}
			else
			{
				DrawDebug.DrawLine(path, Color.Green, DebugLineKeepTime);
				collisionWorldPos = path.End;
				return 1.0f;
			}
		}

		private float CheckForGroundCollsion(Line3 path, out Vector3 collisionWorldPos)
		{
			var result = collisionProvider.CollideClosestWithLine(path, CollisionLayerGroups.AllGround);

			if (result.Collided)
			{
				collisionWorldPos = result.CollisionPoint;
				var vecLength = path.Direction.Length;
				var sizzlLength = (collisionWorldPos - path.Start).Length;

				if (DrawCollisionDebug)
				{
					DrawDebug.DrawLine(new Line3(path.Start, collisionWorldPos), Color.Red, DebugLineKeepTime);
				}

				// Straight-line distance to the hit over Direction's length, neither projected nor
				// clamped.
				return sizzlLength / vecLength;
			}
			else
			{
				DrawDebug.DrawLine(path, Color.Green, DebugLineKeepTime);
				collisionWorldPos = path.End;
				return 1.0f;
			}
		}

		private void UpdateSimPosition()
		{
			// The start point is converted from local space, so the character follows its
			// movement space.
			var newWorldSpacePosition = m_activeMovementSpace.ObjectToWorld(m_currentLocalPosition);
			m_worldVelocity = m_activeMovementSpace.RotateObjectToWorld(m_localVelocity);

			// Fraction of this step's travel still to sweep. Example: a hit at 0.25 leaves 0.75,
			// so the next sweep uses velocity times step length times 0.75.
			float remainingMoveFrac = 1.0f;

			// Stops after m_maxCollisionResolutionAttempts sweeps or once a sweep is unobstructed;
			// with zero attempts the swept position stays at the start.
			for (int i = 0; i < m_maxCollisionResolutionAttempts && remainingMoveFrac > 0; ++i)
			{
				// Collisions are done on the world
				var worldTravelVelocity = m_worldVelocity * (World.ConstantDeltaTime.Seconds * remainingMoveFrac);
				// The out argument replaces the sweep start with the hit point, or the path end
				// with no hit, so later sweeps continue from there.
				var distanceToCollisionFrac = CheckForCollision(new Line3(newWorldSpacePosition, newWorldSpacePosition + worldTravelVelocity), out newWorldSpacePosition);

				if (distanceToCollisionFrac < 1.0f)
				{
					var collisionVel = worldTravelVelocity.GetNormalized() * -1.0f;
					remainingMoveFrac *= 1.0f - distanceToCollisionFrac;

					var velOntoCollision = Math.Min(Vector3.Dot(m_worldVelocity, collisionVel), 0.0f);

					newWorldSpacePosition += collisionVel * CollisionSeperationDistance;
					// Removes the velocity component along the travel direction: velocity (4,0,0)
					// moving along +X gives collisionVel (-1,0,0) and a dot of -4, and subtracting
					// (-1,0,0) times -4 leaves zero. The min with 0 leaves velocity pointing away
					// untouched. The result shapes only this step's remaining sweeps.
					m_worldVelocity -= collisionVel * velOntoCollision;
				}
				else
				{
					remainingMoveFrac = 0.0f;
				}
			}

			// Update final posiiton
			GetGroundDetails();
			UpdateGroundAirState();

			if (IsAirborn == false)
			{
				// A grounded character is placed exactly m_footVerticalOffset above the highest
				// sample, overriding the swept Y.
				newWorldSpacePosition.Y = m_currentGround.m_height + m_footVerticalOffset;

				// clamp our downward velocity
				var velDotNorm = Vector3.Dot(m_localVelocity, m_currentGround.m_normal);
				// Removes the velocity component along the ground normal, so speed into or away
				// from the ground does not build up while grounded.
				m_localVelocity -= m_currentGround.m_normal * velDotNorm;
			}

			// The local position is stored so the next step rebuilds the world position through
			// the movement space.
			m_currentLocalPosition = m_activeMovementSpace.WorldToObject(newWorldSpacePosition);
			SetWorldPosition(newWorldSpacePosition);
		}

		/// <summary>
		/// Both basis vectors are cross products with the normal, so both lie in the surface plane;
		/// the command's X and Z weight them and its Y is ignored.
		/// </summary>
		private Vector3 GetSurfaceSpaceMovementCommand(Vector3 movementCommand, Vector3 surfaceNormal)
		{
			// Transform movementCommand onto the surface
			var forward = Vector3.Cross(surfaceNormal, Vector3.Back);
			var right = Vector3.Cross(surfaceNormal, Vector3.Left);

			return forward * movementCommand.X + right * movementCommand.Z;
		}

		/// <summary>
		/// A nonzero level means the token belongs to a class further up, so it is passed to the
		/// base with one less. Tokens 1 to 19 write fields and 20 to 31 go through properties; 22
		/// (IsAirborn) is accepted but ignored because that property has no setter.
		/// </summary>
		void IFastAccess.SetFastValue(Int32 token, Int32 level, Object value)
		{
			if (level != 0)
			{
				base.SetFastValue(token, level - 1, value);
				return;
			}
			switch (token)
			{
				case 1:
					m_movementSpeed = (Single) value;
					break;
				case 2:
					m_inputType = (InputType) value;
					break;
				case 3:
					m_movementTargetSpace = (GameObject) value;
					break;
				case 4:
					m_movementWorldTarget = (Vector3) value;
					break;
				case 5:
					m_movementDirectionTarget = (Vector3) value;
					break;
				case 6:
					m_footSnapDistance = (Single) value;
					break;
				case 7:
					m_isAirborn = (Boolean) value;
					break;
				case 8:
					m_localVelocity = (Vector3) value;
					break;
				case 9:
					m_worldVelocity = (Vector3) value;
					break;
				case 10:
					m_currentLocalPosition = (Vector3) value;
					break;
				case 11:
					m_activeMovementSpace = (GameObject) value;
					break;
				case 12:
					m_currentGround = (GroundDetails) value;
					break;
				case 13:
					m_footVerticalOffset = (Single) value;
					break;
				case 14:
					m_feetOffsets = (List<Vector2>) value;
					break;
				case 15:
					m_frictionMultiplier = (Single) value;
					break;
				case 16:
					m_airFriction = (Single) value;
					break;
				case 17:
					m_characterAcceleration = (Single) value;
					break;
				case 18:
					m_airCharacterAcceleration = (Single) value;
					break;
				case 19:
					m_maxCollisionResolutionAttempts = (Int32) value;
					break;
				case 20:
					MovementSpeed = (Single) value;
					break;
				case 21:
					FootSnapDistance = (Single) value;
					break;
				case 22:
					break;
				case 23:
					FootVerticalOffset = (Single) value;
					break;
				case 24:
					FeetOffsets = (List<Vector2>) value;
					break;
				case 25:
					FrictionMultiplier = (Single) value;
					break;
				case 26:
					AirFrictionMultiplyer = (Single) value;
					break;
				case 27:
					CharacterAcceleration = (Single) value;
					break;
				case 28:
					CharacterAccelerationInAir = (Single) value;
					break;
				case 29:
					MaxCollisionResolutionAttempts = (Int32) value;
					break;
				case 30:
					Gravity = (Single) value;
					break;
				case 31:
					DefaultGroundObject = (GameObject) value;
					break;
				default: throw new FastAccessException(token);
			}
		}

		/// <summary>
		/// Mirrors SetFastValue token for token, and unknown tokens throw FastAccessException.
		/// </summary>
		Object IFastAccess.GetFastValue(Int32 token, Int32 level)
		{
			return level != 0 ? base.GetFastValue(token, level - 1) : token switch
			{
				1 => m_movementSpeed,
				2 => m_inputType,
				3 => m_movementTargetSpace,
				4 => m_movementWorldTarget,
				5 => m_movementDirectionTarget,
				6 => m_footSnapDistance,
				7 => m_isAirborn,
				8 => m_localVelocity,
				9 => m_worldVelocity,
				10 => m_currentLocalPosition,
				11 => m_activeMovementSpace,
				12 => m_currentGround,
				13 => m_footVerticalOffset,
				14 => m_feetOffsets,
				15 => m_frictionMultiplier,
				16 => m_airFriction,
				17 => m_characterAcceleration,
				18 => m_airCharacterAcceleration,
				19 => m_maxCollisionResolutionAttempts,
				20 => MovementSpeed,
				21 => FootSnapDistance,
				22 => IsAirborn,
				23 => FootVerticalOffset,
				24 => FeetOffsets,
				25 => FrictionMultiplier,
				26 => AirFrictionMultiplyer,
				27 => CharacterAcceleration,
				28 => CharacterAccelerationInAir,
				29 => MaxCollisionResolutionAttempts,
				30 => Gravity,
				31 => DefaultGroundObject,
				_ => throw new FastAccessException(token),
			};
		}

		/// <summary>
		/// MethodImplOptions.Synchronized on a static method locks on the type, so the lazy map
		/// creation below runs once even with concurrent callers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected static new int cko(FastTokenKey fastTokenKey, int level)
		{
			if (__FastAccessMap == null) __FastAccessMap = new Dictionary<FastTokenKey, int>(31)
			{
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_movementSpeed")] = 1,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_inputType")] = 2,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_movementTargetSpace")] = 3,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_movementWorldTarget")] = 4,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_movementDirectionTarget")] = 5,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_footSnapDistance")] = 6,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_isAirborn")] = 7,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_localVelocity")] = 8,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_worldVelocity")] = 9,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_currentLocalPosition")] = 10,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_activeMovementSpace")] = 11,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_currentGround")] = 12,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_footVerticalOffset")] = 13,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_feetOffsets")] = 14,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_frictionMultiplier")] = 15,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_airFriction")] = 16,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_characterAcceleration")] = 17,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_airCharacterAcceleration")] = 18,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "m_maxCollisionResolutionAttempts")] = 19,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "MovementSpeed")] = 20,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "FootSnapDistance")] = 21,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "IsAirborn")] = 22,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "FootVerticalOffset")] = 23,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "FeetOffsets")] = 24,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "FrictionMultiplier")] = 25,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "AirFrictionMultiplyer")] = 26,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "CharacterAcceleration")] = 27,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "CharacterAccelerationInAir")] = 28,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "MaxCollisionResolutionAttempts")] = 29,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "Gravity")] = 30,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.CharacterMovement", "DefaultGroundObject")] = 31
			};

			// Found keys return the token with the level in the bits from 24 up; token 5 at level
			// 1 gives 5 | 1 << 24 = 16777221. Unknown keys go to SpatialObject.GetFastToken with
			// level + 1.
			return !__FastAccessMap.TryGetValue(fastTokenKey, out int token) ? SpatialObject.GetFastToken(fastTokenKey, level + 1) : token | level << 24;
		}

		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}

	public class CharacterMovementRemoteData
	{
		public CharacterMovementRemoteData()
		{
		}
	}
}
