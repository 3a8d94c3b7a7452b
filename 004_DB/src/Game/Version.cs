/*
 * Exposes the read-only static strings Branch, Revision, Build and Engine, plus an IsDevBuild
 * flag.
 */
using System;

namespace Game
{
	public class Version
	{
		public static String Branch { get; }

		public static String Revision { get; }

		public static String Build { get; }

		public static String Engine { get; }

		public static Boolean IsDevBuild { get; }
	}
}
