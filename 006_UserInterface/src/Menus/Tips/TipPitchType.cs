namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;
	using Ixtarex.Casper;
	using Ixtarex.Casper.Display;
	using Ixtarex.Engine;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Events;
	using Ixtarex.Engine.UI.Flash.Text;
	using Ixtarex.Util;

	/// <summary>
	/// Pitch card with its own name, description, speed, break and stamina text fields plus an
	/// icon.
	/// </summary>
	public class TipPitchType : TipItem, IFastAccess
	{
		public Textfield staminaCost;

		public Textfield pitchSpeed;

		public Textfield breakAmount;

		public Textfield pitchName;

		public Textfield pitchDesc;

		public MovieClip pitchIcon;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TipPitchType()
		{

		}

		/// <summary>
		/// Fills the card from one PitchData. The setters below take single values, so parts can be
		/// set without a PitchData.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetDataManually(PitchData data)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetBreakAmount(LocId locid)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetDescription(LocId locid)
		{
		}

		/// <summary>
		/// Speed is given as a min and max pair, not a single value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetPitchSpeed(int min, int max)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
