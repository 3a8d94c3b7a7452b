namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;

	/// <summary>
	/// Topic page listing pitch types. It has a description followed by eight pitch cards, pitch1
	/// to pitch8.
	/// </summary>
	public class PitchTypes : TipsBase, IFastAccess
	{
		public TipDescText description;

		public TipPitchType pitch1;

		public TipPitchType pitch2;

		public TipPitchType pitch3;

		public TipPitchType pitch4;

		public TipPitchType pitch5;

		public TipPitchType pitch6;

		public TipPitchType pitch7;

		public TipPitchType pitch8;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetLanguage()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetItemList()
		{
		}

		/// <summary>
		/// Fills one card. The name is passed apart from the card, so any of the eight fields can
		/// be paired with any pitch.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetPitchData(string name, TipPitchType pitchType)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PitchTypes()
		{

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
