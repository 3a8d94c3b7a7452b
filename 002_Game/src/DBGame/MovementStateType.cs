namespace DBGame
{
    /// <summary>The states of a character's movement state machine (IMovementState.Key); the upper-case and other names that callers use for one state are that state.</summary>
    public enum MovementStateType
    {
        None,
        Intro,
        Stand,
        Run,
        Fall,
        Jetpack,
        JumpPad,
        JumpLadder,
        GrindRail,
        ServerBounceBack,
        Victory,
        INVALID_TYPE = None,
        Grounding = Stand,
        Idle = Stand,
        Grounded = Stand,
        OnGround = Run,
        Walk = Run,
        Air = Fall,
        AIR = Fall,
        Airborne = Fall,
        InAir = Fall,
        CHARACTER_FALLING = Fall,
        JUMP = Fall,
        JETPACK = Jetpack,
        CHARACTER_JUMPPAD = JumpPad,
        JUMP_PAD = JumpPad,
        CHARACTER_JUMPLADDER = JumpLadder,
        JUMP_LADDER = JumpLadder,
        ZIPLINE = GrindRail,
        RAILGRIND = GrindRail,
        VICTORY = Victory,
    }
}
