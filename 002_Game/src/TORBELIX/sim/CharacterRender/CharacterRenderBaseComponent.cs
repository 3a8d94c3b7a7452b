/*
 * Keeps the player, visual mesh and material effect component that a character render component
 * works with. They are set once through the public constructor and are protected so subclasses can
 * use them. Activation and deactivation only defer to the base Component. EffectBaseComponent adds
 * StartEffect, which each concrete effect must implement.
 */
using System.Diagnostics;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Game.Components;

namespace TORBELIX.sim.CharacterRender
{
    [KeepInHeadlessMode(false)]
    public class CharacterRenderBaseComponent : Component
    {
        #region Properties

        protected Player player;

        protected PlayerVisualMesh mesh;

        protected MaterialEffectComponent materialEffect;

        #endregion //Properties

        public CharacterRenderBaseComponent(Player player, PlayerVisualMesh mesh, MaterialEffectComponent materialEffect)
        {
            this.player = player;
            this.mesh = mesh;
            this.materialEffect = materialEffect;
        }

        public override void OnActivate()
        {
            base.OnActivate();
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
        }

        /// <summary>
        /// The Conditional attribute removes every call to this method from builds without the
        /// DEBUG symbol.
        /// </summary>
        [Conditional("DEBUG")]
        private void Validate()
        {
        }

        /// <summary>
        /// Being private, this constructor means outside code cannot build the component without
        /// the three references.
        /// </summary>
        private CharacterRenderBaseComponent()
        {
        }
    }

    public abstract class EffectBaseComponent : CharacterRenderBaseComponent
    {
        public EffectBaseComponent(Player player, PlayerVisualMesh mesh, MaterialEffectComponent materialEffect) : base(player, mesh, materialEffect)
        {
        }

        /// <summary>
        /// The duration is passed in by the caller on each start.
        /// </summary>
        public abstract void StartEffect(float duration);
    }
}
