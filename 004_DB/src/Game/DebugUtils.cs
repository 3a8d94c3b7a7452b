/*
 * Shared string constants for development tooling: labels for a dev watermark and the folder
 * names, prefix and paths used for round restore points. Each property is a getter returning a
 * literal or a path built from another property, and two Throw overloads accept either a message
 * or an existing exception.
 */
using System;
using System.Runtime.CompilerServices;

namespace Game
{
	public static class DebugUtils
	{
		#region Dev Watermark Labels

		public static string WatermarkRoundIDLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "RoundID"; }
		}

		public static string WatermarkHostLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Host"; }
		}

		public static string WatermarkRTTLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "RTT"; }
		}

		public static string WatermarkSnapshotLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Snapshot"; }
		}

		public static string WatermarkScenarioLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Scenario"; }
		}

		public static string WatermarkAthleteStarsLabel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Athete Stars"; }
		}

		#endregion

		/// <summary>
		/// The client and server sub-folder names feed the save folder paths below, so changing one
		/// moves that side's restore points.
		/// </summary>
		public static string ClientRestorePointsSubFolder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "client"; }
		}

		public static string ServerRestorePointsSubFolder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "server"; }
		}

		public static string RestorePointExportPrefix
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "RoundRestorePoint"; }
		}

		/// <summary>
		/// Built from the sub-folder property: "Restore Points/" + "client" + "/" gives "Restore
		/// Points/client/", ending in a slash so a file name can be appended directly.
		/// </summary>
		public static string ClientRestorePointSaveFolderPath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Restore Points/" + ClientRestorePointsSubFolder + "/"; }
		}

		/// <summary>
		/// Same composition with "server", giving "Restore Points/server/".
		/// </summary>
		public static string ServerRestorePointSaveFolderPath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Restore Points/" + ServerRestorePointsSubFolder + "/"; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Throw(string message)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Throw(Exception exception)
		{ }
	}
}
