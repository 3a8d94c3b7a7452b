/*
 * Declares two enums: the value types a graph variable can hold, and feedback strength levels,
 * with None placed last.
 */
using DB;
using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Util;
using Ixtarex.VSSFramework;
using System;

namespace Game
{
	public enum GraphVariableType
	{
		Int,
		UInt,
		Float,
		Bool,
		String,
		Vector2,
		Vector3,
		Quaternion,
		Color,
	}

	public enum FeedbackStrength
	{
		Low,
		Normal,
		High,
		None
	}
}
