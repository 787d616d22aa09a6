using UnityEngine;

/// <summary>
/// The gun the player holds and the bullets in its clip.
/// </summary>
public class PlayerWeapons : MonoBehaviour
{
    public int i_CurrentGun;
    public int i_BulletsInClip;

    /// <summary>
    /// Re-arms the player after a rewarded video: the saved gun with a full clip.
    /// </summary>
    public void SelectWeaponBasedOnWatchVideos()
    {
        i_CurrentGun = StaticVariables.i_SelectedGun;
        i_BulletsInClip = StaticVariables.i_SelectedGun_ReloadAmmo;
    }
}
