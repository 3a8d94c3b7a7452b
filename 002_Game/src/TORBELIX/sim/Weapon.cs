/*
 * Resolves a weapon's definition into its detail, visual and sound rows, plus a muzzle offset and
 * an akimbo flag, all read once at construction. Collecting replaces the player's equipped weapon
 * ID and raises CollectedEvent, with default routing, on the player's game object.
 */
using DBGame;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace TORBELIX.sim
{
    public class Weapon : InventoryItem
    {
        public static readonly RoutedEvent<CollectedEventArgs> CollectedEvent = new RoutedEvent<CollectedEventArgs>();

        public class CollectedEventArgs : RoutedEventArgs
        {
            public readonly Weapon WeaponCollected;
            public readonly Player CollectingPlayer;

            public CollectedEventArgs(Weapon weapon, Player player)
            {
                WeaponCollected = weapon;
                CollectingPlayer = player;
            }
        }

        public DBGame.Weapon.ID WeaponID { get; private set; }
        public DBGame.Weapon WeaponDef { get; private set; }
        public DBGame.WeaponDetail.ID WeaponDetailID { get; private set; }
        public DBGame.WeaponDetail WeaponDetail { get; private set; }
        public DBGame.WeaponVisual.ID WeaponVisualID { get; private set; }
        public DBGame.WeaponVisual WeaponVisual { get; private set; }
        public DBGame.WeaponSound.ID WeaponSoundID { get; private set; }
        public DBGame.WeaponSound WeaponSound { get; private set; }
        public Vector3 MuzzlePosition { get; private set; }
        public bool Akimbo { get; private set; }

		/// <summary>
		/// Leaves every ID, every row and the muzzle position at default values; OnCollected would
		/// then equip the default weapon ID.
		/// </summary>
		public Weapon()
		{
		}

		public Weapon(DBGame.Weapon.ID id, DBGame.Database db)
        {
            WeaponID = id;
            WeaponDef = db.Get(id);
            WeaponDetailID = WeaponDef.m_weaponDetails;
            WeaponDetail = db.Get(WeaponDetailID);
            WeaponVisualID = WeaponDef.m_visuals;
            WeaponVisual = db.Get(WeaponVisualID);
            WeaponSoundID = WeaponDef.m_sounds;
            WeaponSound = db.Get(WeaponSoundID);

            // The fire offset is stored as a separate vector row and copied component by component
            // into the engine's Vector3.
            DBGame.Vector fireOffset = db.Get(WeaponDetail.m_fireOffset);
            MuzzlePosition = new Vector3(fireOffset.m_x, fireOffset.m_y, fireOffset.m_z);

            Akimbo = WeaponDetail.m_akimbo;
        }

        public override void OnCollected(Player player)
        {
            // Assigning the ID replaces whatever weapon was equipped before the event fires.
            player.EquipmentComponent.EquippedWeaponID = WeaponID;
            player.GameObject.RaiseEvent(CollectedEvent, new CollectedEventArgs(this, player));
        }
    }
}
