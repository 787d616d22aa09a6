using UnityEngine;

/// <summary>
/// Sits on the player object, which ObjectEnabler finds by it.
/// </summary>
public class InputControl : MonoBehaviour
{
}
