/*
 * Hosts a chest VFX inside a WorldDisplay added to lootBoxHolder. LoadVFX gets one instance from
 * the VFXManager by template path, scales it and adds it. If the instance has an embedded
 * animator, LoadVFX makes it loop and switches to "chest_sit_02" when that clip exists. UnloadVFX
 * releases and detaches the instance. Because of _vfxInstance, loading does nothing while an
 * instance is held, and unloading does nothing when none is held.
 */
namespace UserInterface.Menus.ChestInfo
{
    using Ixtarex.Casper;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Media;
    using Ixtarex.Engine.UI.VFX;

    public class LootBoxAnim : MovieClip
    {
        public MovieClip lootBoxHolder;
        private readonly WorldDisplay _loot;
        private VFX _vfxInstance;

        public LootBoxAnim()
        {
            _loot = new WorldDisplay();
            lootBoxHolder.AddChild(_loot);
        }

        public void UnloadVFX(VFXManager vfxManager)
        {
            if (_vfxInstance != null)
            {
                // With a null manager the release is skipped, but the instance is still detached
                // and cleared, so a later LoadVFX requests a new one.
                vfxManager?.ReleaseInstance(_vfxInstance);
                _vfxInstance.Parent?.RemoveChild(_vfxInstance);
                _vfxInstance = null;
            }
        }

        public void LoadVFX(VFXManager vfxManager)
        {
            if (_vfxInstance == null)
            {
                // With a null manager, or when no instance comes back, the field stays null and a
                // later call tries again.
                var data = vfxManager?.GetInstance("Templates/MainMenu/ChestHolderUI.tx", VFXManager.ReleaseMode.Normal);

                if (data != null)
                {
                    _vfxInstance = data;
                    ((WorldObject)data).UniformScale = (700);
                    _loot.AddChild(data);
                    var comp = ((WorldObject)data).GameObject.GetComponent<Ixtarex.Engine.EmbeddedAnimatorComponent > ();
                    if (comp != null)
                    {
                        var dic = comp.CurrentClip_Values;
                        comp.Loop = (true);
                
                        // When the clip name is absent, the animator keeps its current clip, but
                        // Loop has already been set.
                        if (dic.ContainsKey("chest_sit_02"))
                        {
                            comp.CurrentClip = (dic["chest_sit_02"]);
                        }

                        _loot.AddChild(data);
                    }
                }
            }
        }
    }
}
