/*
 * Declares two HUD display classes built on the engine's Flash-style display types.
 * BattlerRankItem is a MovieClip that exposes its child clips and text fields as public fields. It
 * also keeps private place, points, win-point, position, state and disconnection values, a Timer
 * for value animation and a map from int keys to localization IDs. VoiceControlButton extends
 * GenericButton with a voice child clip, a Selected override and a SetState that takes
 * GameBridgeComponent's VoiceControlState.
 */
namespace UserInterface.HUD
{
	using global::System;
	using System.Collections.Generic;
	using Ixtarex.Aspects;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Text;
	using Ixtarex.Engine.UI.Flash.Utils;
	using Ixtarex.Engine.UI.Flash.Events;
	using Timer = Ixtarex.Engine.UI.Flash.Display.Timer;
	using KeyboardEvent = Ixtarex.Engine.UI.Flash.Events.KeyboardEvent;
	using GoTo = global::Ixtarex.Aspects.GoToAttribute;
	using UserInterface.Menus.Shared;
	using UserInterface.Shared;
	using DB;
	using UserInterface.Menus.Shared.HUD;
	using UserInterface.Menus.Shared.Interactive;
	using static UserInterface.GameBridgeComponent;
	using System.Runtime.CompilerServices;

	public partial class BattlerRankItem : MovieClip, IFastAccess 
	{
		
		/// <summary>
		/// Public fields give outside code direct access to the item's child clips and text fields:
		/// background, place and points text, avatar slot, win points, the two arrows, the score
		/// shine and the disconnect icon.
		/// </summary>
		public MovieClip battlerRankItemBg;

		public Textfield place;

		public Textfield points;

		public MovieClip playerPositionAvatar;

		public MovieClip winPoints;

		public MovieClip greenArrow;

		public MovieClip redArrow;

		public MovieClip pointScoreShine;

		public MovieClip disconnectIcon;

		
		/// <summary>
		/// Read-only fields can be assigned only in a field initializer or the constructor, so
		/// these references cannot be swapped once the item exists.
		/// </summary>
		readonly MovieClip _avatar;

		readonly Textfield winPointsText;

		
		Bitmap avatarBitmap;

		string _state;

		string _minePosition;

		int _place;

		int _points;

		/// <summary>
		/// A setter with no getter makes this write-only: other code can assign _prevPoints but
		/// cannot read it back through the property.
		/// </summary>
		public int _prevPoints
		{
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set{ }
		}

		int _nextPoints;

		int _winPoints;

		bool _isDissconnected;

		MenuAnimator menuAnimator;

		/// <summary>
		/// Maps an int key to an engine localization ID.
		/// </summary>
		Dictionary<int, Ixtarex.Engine.LocId> places;

		/// <summary>
		/// Timer here resolves to the engine display Timer through the alias at the top of the
		/// file.
		/// </summary>
		Timer animateValueTimer;

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BattlerRankItem() : base()
		{
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAvatar(string avatarPath)
		{ }

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setPlace(int value)
		{ }

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setPoints(int value)
		{ }

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StopAnimateValueTimer()
		{ }

		
		/// <summary>
		/// The (object, EventArgs) signature matches System.EventHandler, so the method can be
		/// attached as a handler for that delegate type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void animateValueTimer_Tick(object sender, EventArgs e)
		{ }

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setWinPoints(int value, int point)
		{ }

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void showWinPoints(int value, int points)
		{ }

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void showTakeLead()
		{ }

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void hideWinPoints()
		{ }

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void showLoseLead()
		{ }

		/// <summary>
		/// Like _prevPoints, mainPosition, isDissconnected and state are write-only properties with
		/// a setter only.
		/// </summary>
		public string mainPosition
		{
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{ }
		}

		private int blh;

		public bool isDissconnected
		{
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set{ }
		}

		public string state
		{
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set{ }
		}
	} 
	
	/// <summary>
	/// A GenericButton that carries one extra child clip, voice.
	/// </summary>
	public class VoiceControlButton : GenericButton, IFastAccess 
	{
		
		public MovieClip voice;
		
		/// <summary>
		/// An overriding property may override only the setter; any getter comes from GenericButton
		/// unchanged.
		/// </summary>
		public override bool Selected {
			[MethodImpl(MethodImplOptions.NoInlining)]
			set{ }
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetState(UserInterface.GameBridgeComponent.VoiceControlState state)
		{ }

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VoiceControlButton() : base()
		{
		}
	} 
}
