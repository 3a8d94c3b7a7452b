/*
 * Fires continuously: each solve yields one shot aimed at a random yaw and pitch inside the
 * pattern's spread, and successive shots cycle through the pattern's projectiles.
 */
namespace TORBELIX.sim;

using System.Collections.Generic;
using Ixtarex.Engine;
using DBGame;

public class ContinuousFirePattern : FirePatternBehaviour
{
	private FastRandom random;
	private int projectileIndex;

	public ContinuousFirePattern(float duration, FirePattern.ID patternDetailsID, Database db) : base(duration, patternDetailsID, db)
	{
		this.random = new FastRandom();
		this.projectileIndex = 0;
	}

	protected override IEnumerable<FirePatternBehaviour.FireDetails> solveFire()
	{
		// Subtracting half the angle centres the spread on straight ahead: with m_angleX 30, draws
		// of 0, 0.5 and 1 give -15, 0 and 15 degrees.
		float yaw = (this.random.NextFloat() * FirePattern.m_angleX) - (FirePattern.m_angleX * 0.5f);
		float pitch   = (this.random.NextFloat() * FirePattern.m_angleY) - (FirePattern.m_angleY * 0.5f);
		Quaternion directionInfo = Quaternion.FromYawPitch(Angle.FromDegrees(yaw), Angle.FromDegrees(pitch));

		// The counter advances once per shot and the modulo wraps it, so with 3 projectiles the
		// fifth shot (index 4) uses Projectiles[1].
		int index = this.projectileIndex++;
		yield return new FirePatternBehaviour.FireDetails()
		{
			Projectile = this.Projectiles[index % this.Projectiles.Length],
			SpawnPositionOffset = Vector3.Zero,
			SpawnRelativeRotation = directionInfo
		};
	}
}
