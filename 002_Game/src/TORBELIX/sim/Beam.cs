/*
 * Spawns and runs a timed damaging beam attached to a player. BeamComponent.Create looks up the
 * beam definition, adds a child object under the owner's interpolated object, gives the new
 * component the owner's effect and equipment components, and attaches the visual effect. Every
 * frame and every fixed step the beam re-aims from the owner's equipment aim. Each fixed step also
 * spends lifetime and, while time remains, damages targets near the beam axis. The beam must be
 * built through Create, because aiming and collision read the owner, ability and equipment fields
 * that Create sets.
 */
using DBGame;
using Game;
using Ixtarex;
using Ixtarex.Engine;
using TORBELIX.sim;
namespace TORBELIX.sim
{
	/// <summary>
	/// Pairs a beam ID with its definition row, which is fetched once from the database at
	/// construction.
	/// </summary>
	public class Beam
	{
		public DBGame.Beam.ID ID { get; private set; }
		public DBGame.Beam Def { get; private set; }

		public Beam(DBGame.Beam.ID id, DBGame.Database db)
		{
			ID = id;
			Def = db.Get(id);
		}
	}

	public sealed class BeamComponent : Component
	{
		public static BeamComponent Create(Player owner, Vector3 spawnOffset, DBGame.Ability ability, DBGame.Weapon.ID weapon, DBGame.Beam.ID beamID)
		{
			DBGame.Database db = owner.World.GetDatabaseGame();
			// The caller's offset is a world-space offset from the owner's position; the owner's
			// facing does not rotate it.
			spawnOffset += owner.WorldPosition;
			Quaternion rotation = owner.GameObject.WorldRotation * Quaternion.FromAngleAxis(Angle.Pi, Vector3.Up);

			Beam beam = new Beam(beamID, db);
			
			GameObject gameObject = owner.m_position_interpolation.GameObject.AddGameObject(null, beam.Def.m_name, spawnOffset, rotation);
			BeamComponent beamComponent = gameObject.AddComponent<BeamComponent>();
			beamComponent.Beam = beam;
			beamComponent.Owner = owner;
			beamComponent.ownerEffectManager = owner.GetComponent<EffectManagerComponent>();
			beamComponent.ownerEquipmentManager = owner.GetComponent<EquipmentComponent>();
			beamComponent.WeaponID = weapon;
			beamComponent.ability = ability;
			beamComponent.RemainingLifetime = Time.FromSeconds(beam.Def.m_duration);
			beamComponent.createdByWeaponAbility = true;

			string vfxName = db.Get(beam.Def.m_vFX).m_name;
			// The effect is created with delayed initialisation, shifted by the ability's
			// horizontal offset in the beam's own space, where collision checks also start.
			gameObject.AddGameObjectFromFile(vfxName, null, gameObject.ObjectToWorld(Vector3.Back * -ability.m_horizontalOffset), null, CreateOptions.DelayedInit);

			return beamComponent;
		}

		public Player Owner { get; private set; }
		public DBGame.Weapon.ID WeaponID { get; private set; }
		public Beam Beam { get; private set; }
		public Time RemainingLifetime { get; private set; }
		public bool createdByWeaponAbility = false;
		public DBGame.Ability ability = null;

		private EffectManagerComponent ownerEffectManager = null;
		private EquipmentComponent ownerEquipmentManager = null;
		private SpatialPartitionBaseComponent spatialStructure = null;

		public override void OnUpdate()
		{
			UpdateAimDirection();
		}

		public override void OnConstantUpdate()
		{
			UpdateAimDirection();
			// Time is subtracted before the check, so the step that reaches zero destroys the
			// object and deals no damage.
			RemainingLifetime -= World.ConstantDeltaTime;
			if (RemainingLifetime <= Time.Zero)
			{
				GameObject.Destroy();
				return;
			}

			CheckForCollisions(World.ConstantDeltaTime);
		}

		protected override void OnCreate()
		{
			base.OnCreate();
			spatialStructure = World.FindSpatialPartitioner();
		}

		private void UpdateAimDirection()
		{
			// flip rotation by PI radians since behavior tree model is facing 180° the wrong away
			Quaternion aimDirection = Owner.GameObject.WorldRotation * Quaternion.FromYawPitch(Angle.FromDegrees(180), Angle.Zero);
			// An explicit aim target takes priority; if CalculateFireDirection returns null, the
			// flipped owner facing is kept.
			if (!ownerEquipmentManager.AimTarget.IsZero)
			{
				Quaternion? direction = ownerEquipmentManager.CalculateFireDirection(ownerEquipmentManager.AimTarget);
				aimDirection = direction != null ? direction.Value : aimDirection;
			}
			else
			{
				if (ability.m_defaultAimMode == AbilityAimDefault.Self)
				{
					var aim = ownerEquipmentManager.CalculateAimForAbility(ability, this.GameObject.WorldPosition);
					aimDirection = aim.Item2;
				}
			}
			this.GameObject.WorldRotation = aimDirection;

			// Keeps the owner's weapon fire point at the beam's start, horizontalOffset ahead
			// along the new aim.
			ownerEquipmentManager.SetWeaponFirePositionNodeOffsets(base.GameObject.WorldPosition + aimDirection * (Vector3.Front * ability.m_horizontalOffset), aimDirection, true);
		}

		private void CheckForCollisions(Time deltaTime)
		{
			// If no spatial partitioner was found at creation, the beam never hits anything.
			if (spatialStructure == null)
			{
				return;
			}

			float length = Beam.Def.m_length;
			float width = Beam.Def.m_width;
			float height = Beam.Def.m_height;
			Vector3 source = this.GameObject.WorldPosition + this.GameObject.Front * ability.m_horizontalOffset;
			Vector3 end = source + (this.GameObject.Front) * length;
			Vector3 center = (source + end) * 0.5f;

			Vector3 normalizedDirection = (end - source).GetNormalized();
			Vector3 normal = Vector3.Cross(normalizedDirection, Vector3.Up);
			Vector3 vertical = Vector3.Cross(normal, normalizedDirection);

			// The sphere at the beam midpoint, with half the length as radius, is only a coarse
			// filter; the owner is never hit.
			foreach (ITarget target in spatialStructure.FindWithinSphere<ITarget>(center, length * 0.5f, (targettable) => targettable != Owner))
			{
				Vector3 vectorToTarget = target.FocalPoint - source;
				// Distances are measured from the axis line through source along the two
				// perpendicular axes; a focal point 0.3 above and 0.2 beside the axis is hit when
				// height exceeds 0.3 and width exceeds 0.2.
				float distanceVertical = GameMath.Abs(vertical.Dot(vectorToTarget));
				float distanceHorizontal = GameMath.Abs(normal.Dot(vectorToTarget));

				if (distanceVertical < height)
				{
					if (distanceHorizontal < width)
					{
						DamageSource source_ = new DamageSource()
						{
							Instigator = Owner,
							WeaponID = WeaponID,
						};
						if (createdByWeaponAbility)
						{
							source_.SpecialDamageCause = DamageSource.SpecialDamageCauses.WeaponAbility;
						}
						// Damage per fixed step is dPS times the step length: 40 dPS with
						// 0.05-second steps gives 2 damage per step.
						EffectManagerComponent.ApplyDamage(
							ownerEffectManager, 
							target,
							Beam.Def.m_dPS * deltaTime.Seconds,
							Beam.Def.m_interruptLevel,
							source_);
					}
				}
			}
		}
	}
}
