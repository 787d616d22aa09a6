using UnityEngine;

/// <summary>
/// Generates i_ZombieCount zombies at its place, one a frame, while it is active and the game is in
/// GamePlay, and hands each to the scene's EnemyMapHandler.
/// </summary>
public class ZombieGenerationPointController : MonoBehaviour
{
    public ZombieCharacteristics mZombieCharacteristics = new ZombieCharacteristics();
    public int i_ZombieCount = 1;
    private int i_GeneratedCount;

    void Update()
    {
        if (StaticVariables.mGameState != e_GAME_STATE.GamePlay || i_GeneratedCount >= i_ZombieCount)
        {
            return;
        }

        i_GeneratedCount++;
        GameObject _zombieObj = new GameObject("Zombie");
        _zombieObj.transform.position = transform.position;
        _zombieObj.AddComponent<ZombieController>();
        EnemyMapHandler _mapHandler = FindObjectOfType<EnemyMapHandler>();
        if (_mapHandler)
        { _mapHandler.AddEnemyData(_zombieObj); }
    }

    /// <summary>
    /// Forgets the zombies generated so far, so that they are generated again.
    /// </summary>
    public void ResetData()
    {
        i_GeneratedCount = 0;
    }
}
