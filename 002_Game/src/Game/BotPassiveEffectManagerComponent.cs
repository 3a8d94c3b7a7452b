using System.Collections.Generic;
using DBGame;
using TORBELIX.sim;
using Ixtarex.Engine;

namespace Game
{
	/// <summary>
	/// Manage bot passive effects.
	/// </summary>
	public class BotPassiveEffectManagerComponent : Component, Ixtarex.Aspects.IFastAccess
	{
		/// <summary>
		/// Keep the effect group of each bot.
		/// </summary>
		private Dictionary<BotPlayerController, EffectManagerComponent.EffectGroupHandle> botEffectGroups;
		
		/// <summary>
		/// Start this instance.
		/// </summary>
		public override void OnStart()
		{
			// Runs the base start before building the map and subscribing, so the handlers below
			// always find a dictionary.
			base.OnStart();

			botEffectGroups = new Dictionary<BotPlayerController, EffectManagerComponent.EffectGroupHandle>();

			// Subscribing catches bots added later. The loop below covers bots that already
			// existed before this start and raised no ComponentAdded event.
			ComponentGroup botGroup = World.GetGroup<BotPlayerController>();
			botGroup.ComponentAdded += BotAdded;
			botGroup.ComponentRemoved += BotRemoved;
			foreach (BotPlayerController bot in botGroup.Components)
			{
				BotAdded(bot, botGroup);
			}
		}

		/// <summary>
		/// Stop this instance.
		/// </summary>
		public override void OnStop()
		{
			base.OnStop();

			// Each pass takes a fresh enumerator because BotRemoved mutates the dictionary, which
			// would make a foreach throw InvalidOperationException.
			while (botEffectGroups.Count > 0)
			{
				var enumerator = botEffectGroups.GetEnumerator();
				enumerator.MoveNext();
				var firstBot = enumerator.Current.Key;
				enumerator.Dispose();
				// No group is passed because this call does not come from a group event.
				// BotRemoved never reads the group.
				BotRemoved(firstBot, null);
			}

			ComponentGroup botGroup = World.GetGroup<BotPlayerController>();
			botGroup.ComponentAdded -= BotAdded;
			botGroup.ComponentRemoved -= BotRemoved;
		}

		/// <summary>
		/// Bot component has been added
		/// </summary>
		/// <param name="component">Component</param>
		/// <param name="group">Group</param>
		private void BotAdded(Ixtarex.Engine.Component component, ComponentGroup group)
		{
			BotPlayerController botCmp = component as BotPlayerController;
			EffectManagerComponent botEffectManagerCmp = botCmp.GetComponent<EffectManagerComponent>();
			// Each bot gets its own handle so its effects can be removed alone. Dictionary.Add
			// throws if the same bot is added twice.
			EffectManagerComponent.EffectGroupHandle effectGroupHandle = botEffectManagerCmp.AddEffectGroup(EnumerateBotPassiveEffectIds(), false);
			botEffectGroups.Add(botCmp, effectGroupHandle);
		}

		/// <summary>
		/// Bot component has been removed
		/// </summary>
		/// <param name="component">Component</param>
		/// <param name="group">Group</param>
		private void BotRemoved(Ixtarex.Engine.Component component, ComponentGroup group)
		{
			BotPlayerController botCmp = component as BotPlayerController;
			// Throws KeyNotFoundException for a bot that never went through BotAdded.
			var effectGroupHandle = botEffectGroups[botCmp];
			EffectManagerComponent botEffectManagerCmp = botCmp.GetComponent<EffectManagerComponent>();
			botEffectManagerCmp.RemoveEffectGroup(effectGroupHandle);
			// The handle is dropped only after its group is removed from the bot's effect manager.
			botEffectGroups.Remove(botCmp);
		}

		/// <summary>
		/// Enumerate DB bot passive effect ids.
		/// </summary>
		/// <returns>Effect ids</returns>
		private IEnumerable<Effect.ID> EnumerateBotPassiveEffectIds()
		{
			Database db = this.World.GetDatabaseGame();
			// Lazy iterator: the database is read when AddEffectGroup enumerates it, once for each
			// bot added.
			for (uint i = 0; i < db.m_botPassiveEffects.Count; i++)
			{
				BotPassiveEffect.ID passiveEffectID = default;
				db.ToID(i, ref passiveEffectID);
				yield return db.Get(passiveEffectID).m_effect;
			}
		}
	}
}
