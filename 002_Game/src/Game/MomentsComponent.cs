/*
 * Abstract engine component base for moment components: Init stores the client match controller in
 * a protected field for subclasses, which in this code override Init and call it before their own
 * setup.
 */
using System.Collections.Generic;
using Game.Base.Components.Audio;
using Game.Sim;
using Ixtarex.Engine;

namespace Game
{
	[KeepInHeadlessMode(false)]
	public abstract class MomentsComponent : Component
	{
		private string m_reactionShotComponentName;
		protected ClientMatchController m_matchController;

		public string ReactionShotComponentName
		{
			set => m_reactionShotComponentName = value;
		}

		public virtual void Init(ClientMatchController matchController)
		{
			m_matchController = matchController;
		}

		protected void PopulateDurationsFromReactionShots(IEnumerable<MomentConfig> momentConfigs)
		{	
		}
		
		protected void PopulateDataFromTemplate(MomentTemplate momentTemplate)
		{
			
		}
	}
}
