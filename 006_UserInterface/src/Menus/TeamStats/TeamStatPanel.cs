/*
 * Panel of four team stat rows under a team logo tab. SetData collects the rows once, fills one
 * row per data entry and hides the rest.
 */
using Ixtarex.Aspects;
using System;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DB;
using Game;
using Ixtarex.Casper;
using Ixtarex.Engine;
using Ixtarex.Engine.Math.Curvettes;
using Ixtarex.Engine.Model;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using UnityEngine;
using TweenLite = Ixtarex.Engine.Tweening.TweenLite;
using UserInterface.Core;
using static UserInterface.Menus.Common;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Buttons;
using static UserInterface.Utils;
using UnityComponent = UnityEngine.Component;

namespace UserInterface.Menus.TeamStats
{
	public partial class TeamStatPanel : MovieClip
	{
		public TeamStatButtonTab btnLogo;

        public TeamStatInfo stat1;
        public TeamStatInfo stat2;
        public TeamStatInfo stat3;
        public TeamStatInfo stat4;

        private const int MAX_STARS = 10;

        private List<TeamStatInfo> stats;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TeamStatPanel()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetData(List<AthleteCardBaseData> data, bool pitchers)
		{
			// The list is built only on the first call, so the four stat fields must already be
			// assigned by then.
			stats ??= new List<TeamStatInfo>()
			{
				stat1,
				stat2,
				stat3,
				stat4,
			};

			// Pitcher values are averaged out of 100 and others out of 10; a pitcher value of 63
			// shows 6 of 10 stars.
			var max = pitchers ? 100 : 10;
			for (var i = 0; i < stats.Count; ++i)
			{
				var stat = stats[i];
				if (i < data.Count)
				{
					// The value is cast to uint before scaling, dropping any fraction; data
					// entries beyond the fourth are ignored.
					var value = (uint)data[i].value;
					var nameID = data[i].nameLocID;
					stat.gameObject.SetActive(true);
					stat.SetName(nameID);
                	stat.SetAverageData(value, max);
				}
				else
				{
					stat.gameObject.SetActive(false);
				}
			}
		}
	}
}
