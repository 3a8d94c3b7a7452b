/*
 * Shows one training reward as a card. SetData fills the amount counter and picks the states of
 * the type label and icon clips. SetAmount updates only the counter and resets its state to "0".
 */
using Ixtarex.Aspects;
using Game;
using Ixtarex.CalaLib;
using Ixtarex.Casper;
using Ixtarex.Engine.Model;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Net;

namespace UserInterface.Menus.Results
{
	using System.Runtime.CompilerServices;
	using UnityEngine;
	using SharedComponents;
	using SharedComponents.UserInterface.Loader;
	using TextLoader = SharedComponents.UserInterface.Loader.StringTextureLoader;

	/// <summary>
	/// The training rewards panel.
	/// </summary>
	public class TrainingRewardCard : MovieClip
	{
		private readonly MovieClip _count;
		private readonly MovieClip _iconType;
		private readonly MovieClip _type;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TrainingRewardCard()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetData(AthleteCardIconType icon, string type, uint amount)
		{
			_count.GetComponent<MovieClip>().SetData(amount);

			// The type string doubles as a state name and only "R_POINT" is remapped: it gives
			// label state "P_POINT" and icon state "POINTS", ignoring icon, while any other type
			// uses its own text and the icon enum's name.
			var state = (type == "R_POINT") ?"P_POINT" : type;
			_type.SetState(state);

			var iconState = (type == "R_POINT") ? "POINTS" : icon.ToString();
			_iconType.SetState(iconState);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAmount(uint value)
		{
			var count = _count.GetComponent<MovieClip>();
			count.SetData(value);
			_count.SetState("0");
		}
	}
}
