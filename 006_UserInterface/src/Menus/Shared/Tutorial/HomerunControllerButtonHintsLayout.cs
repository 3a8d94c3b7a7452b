using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class HomerunControllerButtonHintsLayout : MovieClip
    {
        public PositionBatter positionBatter;
        public SwingBat swingBat;
        public Chase chase;
        public HitTargets hitTargets;
        public Swings swings;
        public Multiplier multiplier;
        public SuperTarget superTarget;

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData()
        {
            positionBatter.TextField.text = Localization.Utils.GetString(20119);
            swingBat.TextField.text = Localization.Utils.GetString(20120);
            chase.TextField.text = Localization.Utils.GetString(20121);
            hitTargets.TextField.text = Localization.Utils.GetString(20122);
            swings.TextField.text = Localization.Utils.GetString(20123);
            multiplier.TextField.text = Localization.Utils.GetString(20124);
            superTarget.TextField.text = Localization.Utils.GetString(20125);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        public HomerunControllerButtonHintsLayout()
        {
        }

#if ASPECTS
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case -1358556777:
					positionBatter = (PositionBatter)value;
					return;
				case -49567264:
					swingBat = (SwingBat)value;
					return;
				case -1912707732:
					chase = (Chase)value;
					return;
				case -482980464:
					hitTargets = (HitTargets)value;
					return;
				case -957025786:
					swings = (Swings)value;
					return;
				case 1115211763:
					multiplier = (Multiplier)value;
					return;
				case -1705746142:
					superTarget = (SuperTarget)value;
					return;
			
			}
		}
#endif
	}
}
