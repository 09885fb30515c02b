using UnityEngine;

/// <summary>
/// The fade code that sets failedBool when the player dies is not part of this code.
/// </summary>
public class LevelLoadFade : MonoBehaviour
{
    /// <summary>
    /// Once set, LevelManager fails the level.
    /// </summary>
    public static bool failedBool;
}
