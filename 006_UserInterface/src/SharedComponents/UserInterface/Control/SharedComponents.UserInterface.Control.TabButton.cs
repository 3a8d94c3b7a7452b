/*
 * Defines tab buttons built on GenericTab. TabAudioButton adds a tapAudioID and passes
 * PerformAction to the base. AnimatedTabButton adds icon, main-tab and selection clips plus string
 * constants for the start and end of active and inactive animations. SetIcon and the hit-shape
 * helpers have empty bodies, and the back and navigation buttons derive from AudioButton with no
 * members.
 */
using System;

using UserInterface;
using UserInterface.Menus.Shared.Interactive;

using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine;

using DB;

namespace SharedComponents.UserInterface.Control
{
	public class AnimatedTabButton : TabAudioButton
	{
		public MovieClip			icon;
		public MovieClip			mainTabButton;
		public MovieClip			tabSelect;
		
		public void SetIcon(String iconFrame)
		{
		
		}

		private void SetHitShape(MovieClip movie)
		{
		
		}

		protected const String	ACTIVE_ANIMATION_START	= "active_animation_start";
		protected const String	INACTIVE_ANIMATION_START = "inactive_animation_start";

		protected const String	ACTIVE_ANIMATION_END	= "active_animation_end";
		protected const String	INACTIVE_ANIMATION_END	= "inactive_animation_end";
		
		/// <summary>
		/// Only the setter is overridden, and it simply forwards the value, so reading State uses
		/// the inherited base getter.
		/// </summary>
		public override String State
		{
			set
			{
				base.State = value;
			}
		}
		
		private void CreateHitShape(DisplayObject displayObject)
		{
			
		}
	}
	
	public partial class TabAudioButton : GenericTab 
	{
		public override void PerformAction()
		{
			base.PerformAction();
		}

		public AudioID			tapAudioID;
	}

	public class BackAudioButton : AudioButton
	{
		
	}

	public class NavigationAudioButton : AudioButton
	{
		
	}
} // namespace SharedComponents.UserInterface.Control
