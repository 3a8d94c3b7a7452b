/*
 * Ten keys identifying optionally synchronised character movement properties, covering modes such
 * as running, falling, ziplining and jetpack flight.
 */
namespace Game.Components.Online.OptionalSynchronization
{
    public enum MovementSyncOptions
    {
        CharacterRunOptionalSync,
        CharacterStandOptionalSync,
        CharacterFallOptionalSync,
        CharacterZiplineOptionalSync,
        CharacterJetpackOptionalSync,
        CharacterJumpLadderOptionalSync,
        CharacterServerBounceBackSync,
        CharacterJumpPadOptionalSync,
        CharacterVictoryOptionalSync,
        CharacterIntroOptionalSync
    }
}
