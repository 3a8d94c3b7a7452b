/*
 * Shows a large chest item: an icon frame plus a 3D effect in a WorldDisplay that spins while the
 * clip is on stage. The effect manager and spin timer are created on the first AddedToStage,
 * because OnAdded unsubscribes itself. SetData swaps the effect for the given card's gear, and
 * OnRemoved detaches the timer handler.
 */
using System;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Media;

namespace UserInterface.Menus.ChestContents
{
	public class BigItem : MovieClip
	{
		public MovieClip item;
		public WorldDisplay loot;

        /// <summary>
        /// This is only created in OnAdded, so SetData relies on the clip having been added to the
        /// stage first.
        /// </summary>
        Ixtarex.Engine.UI.VFX.VFXManager _vfxManager;
        Ixtarex.Engine.UI.VFX.VFX _vfxInstance;

        private Timer spinTimer;

        public BigItem() : base()
		{
            AddedToStage += OnAdded;

            loot = new WorldDisplay();
            item.AddChild(loot);
        }

		public void SetData(BridgeTypes.CardData data)
		{
            // Any previous effect is detached before the new one is added, so only one effect is
            // shown under loot.
            Remove();

            item.GotoAndStop(data.gearItem.m_icon);

            // ManualRelease means the manager does not release this instance by itself.
            _vfxInstance = _vfxManager.GetInstance(data.gearItem.m_gearTemplates, Ixtarex.Engine.UI.VFX.VFXManager.ReleaseMode.ManualRelease);
            // The effect scale becomes 600 × 0.75 = 450.
            _vfxInstance.UniformScale = 600 * 0.75f; // compensation for the 0.75 scale on loot movieclip
            loot.AddChild(_vfxInstance);
        }

        public void Remove()
        {
            // Trash the current sprite
            if (loot != null)
            {
                _vfxInstance?.Parent?.RemoveChild(_vfxInstance);
            }
        }

        void SpinItem(object sender, EventArgs e)
        {
            if (loot != null)
            {
                // Each timer tick turns the loot display by 1 on its Y axis.
                loot.RotationY++;
            }
        }

        #region AddedToStage & RemovedFromStage 
        void OnAdded(object sender, EventArgs e)
        {
            AddedToStage -= OnAdded;
            RemovedFromStage += OnRemoved;

            _vfxManager = new Ixtarex.Engine.UI.VFX.VFXManager(Stage.World);

            // The timer is built with an interval of 10, and SpinItem runs on every tick.
            spinTimer = new Timer(10);
            spinTimer.Tick += SpinItem;
            spinTimer.Start();
        }

        void OnRemoved(object sender, EventArgs e)
        {
            RemovedFromStage -= OnRemoved;
            // Unregistering Timers
            if (spinTimer != null)
            {
                // Detaching SpinItem stops the rotation updates even if the Timer object still
                // exists.
                spinTimer.Tick -= SpinItem;
                spinTimer = null;
            }
        }
        #endregion
    }
}
