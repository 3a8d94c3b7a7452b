/*
 * Damage origin: the instigator, the weapon ID and a special cause, which is None in a
 * default-initialised value.
 */
using DBGame;

namespace TORBELIX.sim
{
	public struct DamageSource
	{
		public enum SpecialDamageCauses
		{
			None,
			WeaponAbility,
			RingOfDeath,
            DeathOnFall,
            Ghost,
            Projectile
		}

		public IControllable Instigator;

		public DBGame.Weapon.ID WeaponID;

		public SpecialDamageCauses SpecialDamageCause;
	}
}
