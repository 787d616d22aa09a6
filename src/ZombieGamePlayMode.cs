/// <summary>
/// What a stop asks of the player: the ordinary mode, or KillCivilians, where the civilians must be
/// saved.
/// </summary>
public enum ZombieGamePlayMode
{
    Normal,
    KillCivilians
}
