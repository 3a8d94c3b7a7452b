/*
 * Subclass of TeamStatInfo that adds no behaviour; it inherits the title, the star display and
 * every SetData, SetAverageData and SetStars overload.
 */
using Ixtarex.Aspects;
using UserInterface.Menus.Shared.Rooms;
using System.Runtime.CompilerServices;
using UnityEngine;
using static UserInterface.Utils;
using Game;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.Math.Curvettes;
using UserInterface.Services;
using DB;
using Ixtarex.Engine.Math.Flash;

namespace UserInterface.Menus.TeamStats
{
    using SharedComponents;

    public class TeamAverageStat : TeamStatInfo
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TeamAverageStat()
		{
		}
	}
}
