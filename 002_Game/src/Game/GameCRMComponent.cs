/*
 * After the base constant update, each call also tries to fire any pending pointcuts.
 */
using Ixtarex.OnlinePlatform;
using Ixtarex.Engine;

namespace Game
{
    public class GameCRMComponent : CRMComponent
    {
        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();

            TryTriggerPendingPointcuts();
        }
    }
}
