/*
 * Newtonsoft.Json contract resolver subclass with one shared Instance and a public static set of
 * derived vector property names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Ixtarex.Engine;

namespace Game
{
	public class JsonRestorePointPropertiesResolver : DefaultContractResolver
	{
		public static readonly JsonRestorePointPropertiesResolver Instance = new JsonRestorePointPropertiesResolver();

		/// <summary>
		/// nameof yields only the member name, so the Vector2 and Vector3 entries repeat each other
		/// and the set ends up with three strings: normalized, sqrMagnitude and magnitude.
		/// </summary>
		public static HashSet<String> s_vectorPropertiesToIgnore = new HashSet<String>()
		{
			nameof(Vector2.normalized),
			nameof(Vector2.sqrMagnitude),
			nameof(Vector2.magnitude),
			nameof(Vector3.normalized),
			nameof(Vector3.sqrMagnitude),
			nameof(Vector3.magnitude),
		};

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JsonRestorePointPropertiesResolver()
		{
		}
	}
}
