/*
 * Plays a chest animation on the results screen by placing a VFX template inside an embedded world
 * view. StartAnimation starts the drop clip and a timer set to that clip's length. When the timer
 * fires, AnimateUISitting switches the same animator to a sitting clip, so the animator and its
 * clip table are shared by the two methods.
 */
using SharedComponents.Localization;
using Ixtarex.Aspects;
using System.Collections.Generic;
using DBMeta;
using SharedComponents.UserInterface.Text;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Media;
using Ixtarex.Engine.UI.VFX;

namespace UserInterface.Menus.Results
{
    public class ChestBot : MovieClip, IFastAccess
    {
        public WorldDisplay loot;
        public VFXManager VFXManager;
        public LocalizedTextBox fullText;
        EmbeddedAnimatorComponent animator;
        Dictionary<string, int> animatorClips;

        public ChestBot()
        {
            loot = new WorldDisplay();
            AddChild(loot);

            fullText = new LocalizedTextBox(GetChildByName("txtFull") as Ixtarex.Engine.UI.Flash.Text.Textfield, new Ixtarex.Casper.Text.TextBox.Format()
            {
                WidthAdjustment = Ixtarex.Casper.Text.TextBox.AdjustmentType.ContainText
            });
        }

        public void StartAnimation()
        {
            // A new manager is made on each call; the public VFXManager field isn't used here.
            VFXManager chestBotVFXManager = new VFXManager(Stage.World);
            VFX chestUiVFX = chestBotVFXManager.GetInstance("Templates/MainMenu/ChestHolderUI.tx", VFXManager.ReleaseMode.OnOwnerRelease);
            chestUiVFX.UniformScale = 300;
            chestUiVFX.Y = 50;
            animator = chestUiVFX.GameObject.GetComponent<EmbeddedAnimatorComponent>();
            if (animator != null)
            {
                animatorClips = animator.CurrentClip_Values;
                animator.Loop = true;
                // If the drop clip is missing, no timer starts, so the sitting clip is never
                // selected and the default clip keeps running.
                if (animatorClips.ContainsKey("chest_ui_drop"))
                {
                    animator.CurrentClip = animatorClips["chest_ui_drop"];
                    ProgressTimer.Start((uint)animator.GetClipLength(animator.CurrentClip), AnimateUISitting, null);
                }
                // The effect is attached to loot only when it has an animator; otherwise nothing
                // is shown.
                loot.AddChild(chestUiVFX);
            }
        }

        void AnimateUISitting(ProgressTimer timer, object param)
        {
            if (animator != null)
            {
                animatorClips = animator.CurrentClip_Values;
                animator.Loop = true;
                if (animatorClips.ContainsKey("chest_sit_02"))
                {
                    animator.CurrentClip = animatorClips["chest_sit_02"];
                }
            }
        }
    }
}
