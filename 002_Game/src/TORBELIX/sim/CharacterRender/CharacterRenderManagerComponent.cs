/*
 * Keeps one render effect component and one visibility component active on a player's game object
 * and switches them as abilities start and end. OnCreate adds a shared MaterialEffectComponent,
 * selects the None effect and subscribes to the ability events. Each switch disables the previous
 * component, creates the new one on first use with the player, mesh and material effect, and
 * enables it. The visibility mode is not chosen directly: it comes from the database render config
 * for the chosen effect. Created instances are cached per enum slot and removed in OnDestroy.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Game;
using Game.Components;
using Ixtarex.Util;
using DBGame;
using System;

namespace TORBELIX.sim.CharacterRender
{
	[KeepInHeadlessMode(false)]
	public sealed class CharacterRenderManagerComponent : Component, IFastAccess
	{
		/// <summary>
		/// Indexed by the integer value of CharacterRenderEffectTypes, so the entry order must
		/// match the enum's values.
		/// </summary>
		private static readonly Type[] possibleEffectTypes = new Type[]
		{
			typeof(OnHitFlashComponent),
			typeof(StealthEffectComponent)
		};

		/// <summary>
		/// Indexed by the integer value of CharacterRenderVisibilityTypes; the order must match
		/// that enum.
		/// </summary>
		private static readonly Type[] possibleVisibilityTypes = new Type[]
		{
			typeof(VisibilityToggleComponent),
			typeof(VisibilityFadeFPPComponent),
			typeof(VisibilityFadeAlphaComponent)
		};

		private CharacterRenderEffectTypes activeEffectType;

		private EffectBaseComponent activeEffect;

		private VisibilityBaseComponent activeVisibility;

		/// <summary>
		/// One cached instance per enum value; a slot stays null until that mode is first selected,
		/// and later switches reuse the instance.
		/// </summary>
		private EffectBaseComponent[] effectInstances;

		private VisibilityBaseComponent[] visibilityInstances;

		private Player player;

		private PlayerVisualMesh mesh;

		private MaterialEffectComponent materialEffect;

		public CharacterRenderManagerComponent(Player player, PlayerVisualMesh mesh)
		{
			this.player = player;
			this.mesh = mesh;
		}

		public void NotifyMeshUpdated()
		{
			// materialEffect is only assigned in OnCreate, so this must not be called before the
			// component is created.
			materialEffect.RefreshMaterialListAndApplyEffect();
		}

		public void SetVisibility(bool show)
		{
			// Does nothing while no visibility component has been chosen.
			activeVisibility?.SetVisibility(show);
		}

		protected override void OnCreate()
		{
			base.OnCreate();
			// Sized by the enum name count because enum values are used directly as indices, which
			// holds only if they run from zero without gaps.
			effectInstances = new EffectBaseComponent[Enum.GetNames(typeof(CharacterRenderEffectTypes)).Length];
			visibilityInstances = new VisibilityBaseComponent[Enum.GetNames(typeof(CharacterRenderVisibilityTypes)).Length];
			// Must exist before SetActiveEffect, because SwitchRenderMode passes it into each new
			// component's constructor.
			materialEffect = GameObject.AddComponent<MaterialEffectComponent>();
			SetActiveEffect(CharacterRenderEffectTypes.None);
			GameObject.AddHandler(Ability.ActivatedEvent, new RoutedEventHandler<Ability.ActivatedEventArgs>(AbilityActivatedHandler));
			GameObject.AddHandler(Ability.DeactivatedEvent, new RoutedEventHandler<Ability.ActivatedEventArgs>(AbilityDeactivatedHandler));
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			foreach (EffectBaseComponent effectBaseComponent in effectInstances)
			{
				if (effectBaseComponent != null)
				{
					GameObject.RemoveComponent(effectBaseComponent);
				}
			}
			effectInstances = null;
			foreach (VisibilityBaseComponent visibilityBaseComponent in visibilityInstances)
			{
				if (visibilityBaseComponent != null)
				{
					GameObject.RemoveComponent(visibilityBaseComponent);
				}
			}
			visibilityInstances = null;
			GameObject.RemoveComponent(materialEffect);
			materialEffect = null;
			GameObject.RemoveHandler(Ability.ActivatedEvent, new RoutedEventHandler<Ability.ActivatedEventArgs>(AbilityActivatedHandler));
			GameObject.RemoveHandler(Ability.DeactivatedEvent, new RoutedEventHandler<Ability.ActivatedEventArgs>(AbilityDeactivatedHandler));
		}

		private void SetActiveEffect(CharacterRenderEffectTypes value, float duration = 0f)
		{
			activeEffectType = value;
			// Example: a stealth ability disables the current effect, creates the stealth instance
			// in its slot if it is still null, enables it, and StartEffect receives the ability's
			// duration.
			activeEffect = SwitchRenderMode(activeEffect, ref effectInstances[(int)activeEffectType], possibleEffectTypes[(int)activeEffectType]);
			activeEffect.StartEffect(duration);
			Database databaseGame = DatabaseGameExtensions.GetDatabaseGame(base.World);
			CharacterRenderConfig renderConfig = GetRenderConfig(databaseGame, activeEffectType);
			CharacterRenderVisibilityTypes visibilityType = renderConfig.m_visibilityConfig;
			// If the config maps to the visibility type already in use, the same instance is
			// disabled and then enabled again.
			activeVisibility = SwitchRenderMode(activeVisibility, ref visibilityInstances[(int)visibilityType], possibleVisibilityTypes[(int)visibilityType]);
		}

		private void AbilityActivatedHandler(IRoutedEventNode sender, Ability.ActivatedEventArgs e)
		{
			SetActiveEffect(e.AbilityActivated.Visuals.m_characterEffect, e.AbilityActivated.Duration);
		}

		private void AbilityDeactivatedHandler(IRoutedEventNode sender, Ability.ActivatedEventArgs e)
		{
			// Any deactivation resets to None, whichever ability ended.
			SetActiveEffect(CharacterRenderEffectTypes.None);
		}

		private CharacterRenderConfig GetRenderConfig(Database db, CharacterRenderEffectTypes effect)
		{
			// Finds the config ID keyed by the effect value, then loads the config record for that
			// ID.
			CharacterRenderConfig.ID id = default(CharacterRenderConfig.ID);
			db.Find(effect, out id);
			return db.Get(id);
		}

		/// <summary>
		/// Disables the old component before enabling the new one, so at most one per cache is
		/// enabled; newInstance is a ref into the cache array so a created component is stored
		/// there.
		/// </summary>
		private TBase SwitchRenderMode<TBase>(TBase oldInstance, ref TBase newInstance, Type newType) where TBase : Component
		{
			if (oldInstance != null)
			{
				oldInstance.Enabled = false;
			}
			if (newInstance == null)
			{
				newInstance = (GameObject.AddComponent(newType, player, mesh, materialEffect) as TBase);
			}
			newInstance.Enabled = true;
			return newInstance;
		}
	}
}
