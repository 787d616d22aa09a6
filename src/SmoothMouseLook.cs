using UnityEngine;

/// <summary>
/// The camera's mouse look settings that LevelData resets at each stop.
/// </summary>
public class SmoothMouseLook : MonoBehaviour
{
    public float recoilX, recoilY;
    public float minimumX, maximumX;
    public Quaternion originalRotation;
}
