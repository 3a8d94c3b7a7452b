/*
 * A MovieClip with one public TipsBase field for each tip category: batting, pitching, pitch
 * types, career, bunting, stealing, home runs, rising stars and perks. It also keeps a private
 * list of tips, a current-tip index and a bottom padding constant. It takes a Database, is
 * switched by a DB.Tips type and has a CleanUp call.
 */
using System.Collections.Generic;
using Game;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using DB;

namespace UserInterface.Menus.Tips
{
	public class TipsContent : MovieClip, IFastAccess
	{
		public TipsBase battingTips;
		public TipsBase battingMechanics;
		public TipsBase pitchingTips;
		public TipsBase pitchingMechanics;
		public TipsBase pitchingCPU;
		public TipsBase pitchTypes;
		public TipsBase careerTips;
		public TipsBase buntingTips;
		public TipsBase stealingTips;
		public TipsBase homeRunTips;
		public TipsBase risingStarTips;
		public TipsBase perksTips;

		private const float BOTTOM_PADDING = 50;
		/// <summary>
		/// Declared without an initializer, so it is null until something assigns it.
		/// </summary>
		private List<TipsBase> tips;
		/// <summary>
		/// Index meant for the tips list; it starts at 0, the default for int.
		/// </summary>
		private int currentTip;

		/// <summary>
		/// Overrides only the getter, and that getter returns base.Height unchanged.
		/// </summary>
		public override float Height { [MethodImpl(MethodImplOptions.NoInlining)] get => base.Height; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TipsContent() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetDatabase(Database database) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetType(DB.Tips tipType) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CleanUp() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}
}
