using UnityEngine;

/// <summary>
/// A zombie; a blank placeholder with no art.
/// </summary>
public class ZombieController : MonoBehaviour
{
}
