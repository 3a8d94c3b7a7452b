/*
 * Movie-clip title for the training points display; SetText forwards the given string to its
 * single text field.
 */
using Ixtarex.Aspects;
using Game;
using Ixtarex.CalaLib;
using Ixtarex.Casper;
using Ixtarex.Engine.Model;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Net;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Results
{
	using System.Runtime.CompilerServices;
	using UnityEngine;
	using SharedComponents;
	using SharedComponents.UserInterface.Loader;

	/// <summary>
	/// The training points that have been available and increased.
	/// </summary>
	public class TrainingPointsTitle : MovieClip
	{
		private readonly Textfield _txtTitle;

		[MethodImpl(MethodImplOptions.NoInlining)]
        public TrainingPointsTitle()
        {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetText(string value)
		{
			// No formatting or lookup happens here; the field receives exactly the string the
			// caller passes.
			_txtTitle.SetText(value);
		}
	}
}
