/*
 * Each update, sends InputDirection to the CharacterMovement component on the same object as a
 * DIRECTION command, replacing any destination command it held.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using System;
using System.Collections.Generic;

namespace Game.Components.Sim.Character
{
	public class TestCharacterInput : Component, IFastAccess
	{
		[FastToken(1)] protected Vector3 m_inputDirection;
		public Vector3 InputDirection { get => m_inputDirection; set => m_inputDirection = value; }

		public override void OnUpdate()
		{
			base.OnUpdate();

			var movement = GetComponent<CharacterMovement>();
			movement.SetLocalMovementDirection(m_inputDirection);
		}

		/// <summary>
		/// Level 0 handles this class's tokens, 1 for the field and 2 through the property; other
		/// levels go to the base with one less.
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
					m_inputDirection = (Vector3) value;
					break;
				case 2:
					InputDirection = (Vector3) value;
					break;
				default: throw new FastAccessException(token);
			}
		}

		Object IFastAccess.GetFastValue(Int32 token, Int32 level)
		{
			return level != 0 ? base.GetFastValue(token, level - 1) : token switch
			{
				1 => m_inputDirection,
				2 => InputDirection,
				_ => throw new FastAccessException(token),
			};
		}

		/// <summary>
		/// Builds the map once under a type lock; unknown keys go to Component.GetFastToken with
		/// level + 1, and found ones carry the level from bit 24 up.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected static int ckp(FastTokenKey fastTokenKey, int level)
		{
			if (__FastAccessMap == null) __FastAccessMap = new Dictionary<FastTokenKey, int>(2)
			{
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.TestCharacterInput", "m_inputDirection")] = 1,
				[new FastTokenKey("[Game.dll]Game.Components.Sim.Character.TestCharacterInput", "InputDirection")] = 2
			};

			return !__FastAccessMap.TryGetValue(fastTokenKey, out int token) ? Component.GetFastToken(fastTokenKey, level + 1) : token | level << 24;
		}

		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
