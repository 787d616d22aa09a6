using UnityEngine;

/// <summary>
/// The player's hit points and weapons.
/// </summary>
public class FPSPlayer : MonoBehaviour
{
    public static FPSPlayer Instance;
    public float maximumHitPoints = StaticVariables.i_MaximumPlayerHitPoint;
    public float hitPoints = StaticVariables.i_MaximumPlayerHitPoint;
    [HideInInspector]
    public PlayerWeapons PlayerWeaponsComponent;

    void Awake()
    {
        Instance = this;
        PlayerWeaponsComponent = GetComponent<PlayerWeapons>();
    }

    /// <summary>
    /// Raises the hit points by healAmt, never past maximumHitPoints. The flag is unused: its only
    /// caller passes false.
    /// </summary>
    public void HealPlayerAfterVideo(float healAmt, bool isShowEffect)
    {
        hitPoints += healAmt;
        if (hitPoints > maximumHitPoints)
        {
            hitPoints = maximumHitPoints;
        }
    }
}
