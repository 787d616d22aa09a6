/// <summary>
/// The settings a zombie point gives its zombies.
/// </summary>
[System.Serializable]
public class ZombieCharacteristics
{
    public ZombieGamePlayMode mZombieGamePlayMode;
}
