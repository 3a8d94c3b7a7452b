/*
 * Damageable positioned target that takes damage with an optional source and raises damaged and
 * destroyed events.
 */
using System;
using Ixtarex.Engine;

namespace TORBELIX.sim
{
    public interface ITarget : ISpatial
    {
        event EventHandler<OnDamagedEventArgs> OnDamaged;
        event TargetDestroyedDelegate OnTargetDestroyed;
        
        bool IsAlive { get; }
        Vector3 FocalPoint { get; }
        GameObject GameObject { get; }
       
        void ApplyDamage(float damage, DamageSource? source = null);
    }
}
