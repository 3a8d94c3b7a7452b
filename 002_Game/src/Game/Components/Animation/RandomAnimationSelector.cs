using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Aspects;
using System.Collections.Generic;
using System.ComponentModel;
using Ixtarex.Util;
using Component = Ixtarex.Engine.Component;

namespace Game.Components.Animation
{

	[Component("Game/Animations/AnimationSelector", false)]
	[KeepInHeadlessMode(false)]
	public partial class RandomAnimationSelector : Component, IFastAccess
	{
		static Dictionary<string, int> emptyDict = new Dictionary<string, int>();
		private AnimationBinderComponent animationBinder;
		private List<int> clipIndices;

		public AnimationBinderComponent AnimBinder
		{
			set {
				animationBinder = value;
			}
		}

		public override void OnStart ()
		{
			if(debug == true)
			{
				Verbose(string.Format("About to check try RandomAnimSelector 1"));
			}
			base.OnStart ();
			if(debug == true)
			{
				Verbose(string.Format("About to check try RandomAnimSelector 2"));
			}
			SelectRandomClip();
		}
		
		[Verb]
		public void SelectRandomClip()
		{
			if(gameObject.ACTIVE == false)
			{
				return;
			}

			if(clipIndices == null || clipIndices.Count == 0)
			{
				return;
			}
			
			if(debug == true)
			{
				Verbose(string.Format("Chosing Animation clip from a pool of {0} clips.", clipIndices.Count));
			}

			int randomIndex = Random.Range(0, clipIndices.Count);
			int clip = clipIndices[randomIndex];
			
			setCharVars(clip);
		}

		[AnimationClip]
		[Choice("CurrentClip_Values")]
		public List<int> ClipsToChooseFrom
		{
			set
			{
				clipIndices = value;
			}
		}

		[Browsable(false)]
		[TemplateIgnore(true)]
		public Dictionary<string, int> CurrentClip_Values
		{
			get 
			{
				if(animationBinder == null || animationBinder.DescendantModifiers == null || animationBinder.DescendantModifiers.AnimationClipIndices == null)
				{
					return null;
				}

				return animationBinder.DescendantModifiers.AnimationClipIndices; 
			}
		}

		#region Fast Access
		private static Dictionary<FastTokenKey,int> __FastAccessMap = new Dictionary<FastTokenKey,int>
		{
			{ new FastTokenKey(3,206142,151819,++Component.MAX_SET_COUNT), 0 },
		};
		
		#if DEBUG
		IDictionary<FastTokenKey,int> IFastAccess.FastAccessMap { get {return __FastAccessMap;} }
		#endif
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch(token)
			{
			case 0: // Global/Game/Animation/AnimBinder
				this.AnimBinder = (Ixtarex.Engine.AnimationBinderComponent)value;
				break;
			}
		}
		#endregion
	}
}
