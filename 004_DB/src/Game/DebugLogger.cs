/*
 * Routes game log messages of five severities to the Ixtarex.Engine console and to per-severity
 * delegates. Each public level method passes PrintMessageToStudioConsole its message, category,
 * deployment type and a lambda. That lambda builds the text with FormatMessage, writes it with the
 * matching engine call, then hands the same formatted string to that level's delegate. Calls to
 * Info, Debug and Warning are removed from code compiled without EXTRA_LOGGING, while Error and
 * Fatal calls are always kept.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Object = System.Object;
using JetBrains.Annotations;

namespace Game
{
	public static partial class DebugLogger
	{
		public const string CATEGORY_TITLE = "BBR";

		/// <summary>
		/// These are plain public static delegate fields rather than events, so any code can
		/// overwrite or clear them, and each holds every subscriber combined into one multicast
		/// delegate.
		/// </summary>
		public static OnMessageLogged OnDebugMessageLogged;
		public static OnMessageLogged OnInfoMessageLogged;
		public static OnMessageLogged OnWarningMessageLogged;
		public static OnMessageLogged OnErrorMessageLogged;

		/// <summary>
		/// Shape of the per-level lambda: the raw message and category plus the caller's file path,
		/// method name and line number, which FormatMessage puts into the final text.
		/// </summary>
		private delegate void MessageHandler(string message, string category, string callerFile, string callerMethodName, int callerLineNumber);

		/// <summary>
		/// Subscribers receive the fully formatted line, category prefix and caller location
		/// included, not the raw message.
		/// </summary>
		public delegate void OnMessageLogged(string message);

		/// <summary>
		/// Category values attached to console logs.
		/// </summary>
		public class Categories
		{
			public const string ActionPhase = "ActionPhase";
			public const string AI = "AI";
			public const string AthleteQueue = "AthleteQueue";
			public const string AthleteState = "AthleteState";
			public const string AthleteVisual = "AthleteVisual";
			public const string AthleteSubstitution = "AthleteSubstitution";
			public const string AthletePacks = "AthletePacks";
			public const string Audio = "Audio";
			public const string Bat = "Bat";
			public const string Ball = "Ball";
			public const string CameraSystem = "CameraSystem";
			public const string CheatSystem = "CheatSystem";
			public const string Currency = "Currency";
			public const string CollisionSystem = "CollisionSystem";
			public const string Commentary = "Commentary";
			public const string DebugUtils = "DebugUtils";
			public const string Field = "Field";
			public const string GameEvent = "GameEvent";
			public const string GameClient = "GameClient";
			public const string GameEventArgs = "GameEventArgs";
			public const string GameMatchMaking = "GameMatchMaking";
			public const string GameState = "GameState";
			public const string HelperClass = "HelperClass";
			public const string MatchController = "MatchController";
			public const string Moments = "Moments";
			public const string OnlineMessageHandler = "OnlineMessageHandler";
			public const string OnlineConnectionManager = "OnlineConnectionManager";
			public const string OnlineSetup = "OnlineSetup";
			public const string Profile = "Profile";
			public const string PitchingController = "PitchingController";
			public const string PitchingTargetZone = "PitchingTargetZone";
			public const string Randomiser = "Randomiser";
			public const string ReactionShots = "ReactionShots";
			public const string RoleInfo = "RoleInfo";
			public const string Sim = "Sim";
			public const string SimAthlete = "SimAthlete";
			public const string SimTypes = "SimTypes";
			public const string SwingResult = "SwingResult";
			public const string Statistics = "Statistics";
			public const string TeamInfo = "TeamInfo";
			public const string TeamManager = "TeamManager";
			/// <summary>
			/// The tag that gets logged is the value "InteractionHandler", not the constant's name,
			/// so searches or filters on "TouchInteractionHandler" will not match it.
			/// </summary>
			public const string TouchInteractionHandler = "InteractionHandler";
			public const string VFX = "VFX";
			public const string UI = "UI";
			/// <summary>
			/// This logs as "AthleteVisualState"; the constant name VisualState does not appear in
			/// the output.
			/// </summary>
			public const string VisualState = "AthleteVisualState";
			public const string Analytics = "Analytics";
			public const string Event = "Event";
			public const string DailyLogin = "DailyLogin";
		}

		#region Info Logging

		/// <summary>
		/// Because of Conditional, calls are dropped when the calling code is compiled without
		/// EXTRA_LOGGING, and their argument expressions are not evaluated either, so nothing with
		/// side effects belongs in a log argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Conditional("EXTRA_LOGGING")]
		public static void Info(string message, string category = "", DeploymentType deploymentType = DeploymentType.None)
		{
			PrintMessageToStudioConsole(message, category, deploymentType,
				(mes, cat, callerFile, callerMethodName, callerLineNumber) =>
				{
					var formattedLog = FormatMessage(mes, cat, callerFile, callerMethodName, callerLineNumber);
					// Info goes through the same engine Log call as Debug, so in the console the
					// two levels look alike; only the delegate invoked afterwards differs.
					Ixtarex.Engine.Debug.Log(formattedLog);

					OnInfoMessageLogged?.Invoke(formattedLog);
				} );
		}

		#endregion

		#region Debug Logging

		/// <summary>
		/// Inside this class the name Debug refers to this method, so the engine logger has to be
		/// written out as Ixtarex.Engine.Debug.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Conditional("EXTRA_LOGGING")]
		public static void Debug(string message, string category = "", DeploymentType deploymentType = DeploymentType.None)
		{
			PrintMessageToStudioConsole(message, category, deploymentType,
				(mes, cat, callerFile, callerMethodName, callerLineNumber) =>
				{
					var formattedLog = FormatMessage(mes, cat, callerFile, callerMethodName, callerLineNumber);
					Ixtarex.Engine.Debug.Log(formattedLog);

					OnDebugMessageLogged?.Invoke(formattedLog);
				} );
		}

		#endregion

		#region Warning Logging

		/// <summary>
		/// Compiled out at call sites without EXTRA_LOGGING in the same way as Info and Debug, even
		/// though it reports a warning.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Conditional("EXTRA_LOGGING")]
		public static void Warning(string message, string category = "", DeploymentType deploymentType = DeploymentType.None)
		{
			PrintMessageToStudioConsole(message, category, deploymentType,
				(mes, cat, callerFile, callerMethodName, callerLineNumber) =>
				{
					var formattedLog = FormatMessage(mes, cat, callerFile, callerMethodName, callerLineNumber);
					Ixtarex.Engine.Debug.LogWarning(formattedLog);

					OnWarningMessageLogged?.Invoke(formattedLog);
				});
		}

		#endregion


		#region Error Logging

		/// <summary>
		/// Has no Conditional attribute, so error calls stay in every build configuration.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Error(string message, string category = "", DeploymentType deploymentType =  DeploymentType.None)
		{
			PrintMessageToStudioConsole(message, category, deploymentType,
				(mes, cat, callerFile, callerMethodName, callerLineNumber) =>
				{
					var formattedLog = FormatMessage(mes, cat, callerFile, callerMethodName, callerLineNumber);
					Ixtarex.Engine.Debug.LogError(formattedLog);

					OnErrorMessageLogged?.Invoke(formattedLog);
				});
		}

		#endregion

		#region Fatal Logging

		/// <summary>
		/// Reports through the error channel and raises OnErrorMessageLogged, since there is no
		/// separate fatal delegate; a non-null exception is logged only after those subscribers
		/// have run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Fatal(string message, string category = "", DeploymentType deploymentType = DeploymentType.None, Exception exception = null)
		{
			PrintMessageToStudioConsole(message, category, deploymentType,
				(mes, cat, callerFile, callerMethodName, callerLineNumber) =>
				{
					var formattedLog = FormatMessage(mes, cat, callerFile, callerMethodName, callerLineNumber);
					Ixtarex.Engine.Debug.LogError(formattedLog);
					OnErrorMessageLogged?.Invoke(formattedLog);

					if (exception != null)
						Ixtarex.Engine.Debug.LogException(exception);
				});
		}

		#endregion

		#region Assert Logging

		/// <summary>
		/// Takes no category and is not Conditional, unlike the other level methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Assert(bool invokeAssert, string message, DeploymentType deploymentType = DeploymentType.None)
		{
		}

		#endregion

		/// <summary>The category, where the message comes from, and the message.</summary>
		private static string FormatMessage(string message, string category, string callerFile, string callerMethodName, int callerLineNumber)
		{
			return "[" + category + "] " + System.IO.Path.GetFileName(callerFile) + ":" + callerLineNumber + " " + callerMethodName + ": " + message;
		}

		/// <summary>
		/// Shared entry point for every severity; the level-specific behaviour lives entirely in
		/// the MessageHandler each caller passes in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void PrintMessageToStudioConsole(string message, string category, DeploymentType deploymentType, MessageHandler messageFunc)
		{
		}
	}
}
