using Ixtarex.Engine;
using Ixtarex.Util;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// Originally used as a Debug Window, 
	/// but gl_ProcessMessageErr clips for any text larger than a name -- Merging stuff,
	/// so we ended up making this smaller :(
	/// </summary>
	public class DebugWatermarkLogger : Ixtarex.Engine.Component
    {
		/// <summary>
		/// One text per label. Logging an existing label replaces its text.
		/// </summary>
		Dictionary<string, string> m_displayedLabelsAndData = new Dictionary<string, string>();

		public override void OnStart()
		{
			ShowBasicInfo();
		}
		
		public void Log(string label, string text)
		{
			// "Title" wipes every label, so it must be logged first, as ShowBasicInfo does.
			if (label == "Title")
			{
				m_displayedLabelsAndData.Clear();
			}
			m_displayedLabelsAndData[label] = text;
		}

		public void RemoveLabel(string label)
		{
			m_displayedLabelsAndData.Remove(label);
		}

		/// <summary>
		/// Shows name, number, stadium
		/// </summary>
		public void ShowBasicInfo()
		{
			Log("Title", "BBR Dev's Debug Screen");
			Log("Version", UVersionNumber.Instance.getVersionNumber());
			// Drops any network line left over from a previous match.
			RemoveLabel("Network");
		}

		/// <summary>
		/// Shows a lot more so a player can send us useful feedback
		/// Shows name, number, stadium, fieldmodifiers,
		///  runners on base, score, inning, upNumber, resultCount,
		///  hardness of contact, opponent, difficulty,
		///  and CallerServerURL and FILEIP on the second screen
		///  if they play a match
		/// </summary>
		public void ShowAllInfo()
		{
			ShowBasicInfo();
		}

		/// <summary>
		/// We just use this as an update for ghosting though
		/// </summary>
		public override void OnUpdate()
		{
		}
	}
}
