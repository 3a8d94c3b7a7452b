/*
 * Holds a movement command as a value: none, a world direction, or a destination stored relative
 * to an optional object so it follows that object. The setters record a squared minimum move
 * distance, which HasActiveMovementCommand uses to treat tiny directions or nearby destinations as
 * inactive, and GetMovementDirection turns the command into a horizontal vector. Being a struct,
 * the Set and Clear methods change only the instance they are called on.
 */
using Ixtarex.Engine;
using System;

namespace Game.Components.Sim.Character
{
	public struct MovementCommand
	{
		public enum InputType
		{
			NONE,
			DIRECTION,
			DESTINATION
		}

		public InputType m_inputType;

		public GameObject m_movementTargetSpace;
		public Vector3 m_movementWorldTarget;

		public Vector3 m_movementDirectionTarget;

		public float m_minMoveCommandSqr;

		public Vector3 GetWorldSpaceMovementTarget()
		{
			// With no target space the stored point is already in world coordinates.
			return m_movementTargetSpace?.ObjectToWorld(m_movementWorldTarget) ?? m_movementWorldTarget;
		}

		public Vector3 GetMovementDirection(Vector3 worldSpaceStartPoint)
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
				var targetMoveDir = GetWorldSpaceMovementTarget() - worldSpaceStartPoint;
				targetMoveDir.Y = 0.0f;

				// Normalizes only when longer than 1, so within one unit the vector shrinks with
				// distance. Example: offset (0.5, 2, 0) returns (0.5, 0, 0); offset (3, 0, 4)
				// returns (0.6, 0, 0.8).
				if (targetMoveDir.LengthSq > 1)
				{
					targetMoveDir.Normalize();
				}

				return targetMoveDir;
			}
		}

		public bool HasActiveMovementCommand(Vector3 worldSpaceStartPoint)
		{
			if (this.m_inputType == InputType.NONE)
				return false;
			if (this.m_inputType == InputType.DIRECTION)
			{
				if (this.m_movementDirectionTarget.LengthSq < m_minMoveCommandSqr)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			else if (m_inputType == InputType.DESTINATION)
			{
				// Compares squared XZ distance with the threshold; a minimum distance of 0.01
				// gives 0.0001. Left at its default of 0, any DIRECTION or DESTINATION command
				// counts as active.
				if ((GetWorldSpaceMovementTarget().Sizzle.XZ - worldSpaceStartPoint.Sizzle.XZ).LengthSq < m_minMoveCommandSqr)
				{
					return false;
				}
				else
				{
					return true;
				}
			}

			return false;
		}

		public void ClearMovementCommand()
		{
			m_inputType = InputType.NONE;
			m_movementWorldTarget = new Vector3();
			m_movementDirectionTarget = new Vector3();
			m_movementTargetSpace = null;
		}

		public void SetWorldMovementDirection(Vector3 worldDirectionTarget, float minMoveDistance = 0.01f)
		{
			worldDirectionTarget.Y = 0.0f;
			m_minMoveCommandSqr = minMoveDistance * minMoveDistance;
			this.m_movementDirectionTarget = worldDirectionTarget;
			m_inputType = InputType.DIRECTION;
		}

		/// <summary>
		/// With a movementSpace the target is converted into its object space so the destination
		/// moves with it; without one it is kept as a world point.
		/// </summary>
		public void SetWorldMovementTarget(Vector3 worldTravelTaget, float minMoveDistance, GameObject movementSpace = null)
		{
			m_minMoveCommandSqr = minMoveDistance * minMoveDistance;
			if (movementSpace == null)
			{
				this.m_movementTargetSpace = movementSpace;
				this.m_movementWorldTarget = worldTravelTaget;
			}
			else
			{
				this.m_movementTargetSpace = movementSpace;
				this.m_movementWorldTarget = movementSpace.WorldToObject(worldTravelTaget);
			}
			m_inputType = InputType.DESTINATION;
		}
	}
}
