/// <summary>
/// Whether the player holds a stop against zombies or walks to the next stop.
/// </summary>
public enum e_GAME_STATE
{
    GamePlay,
    PlayerMovement
}
