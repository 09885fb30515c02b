using UnityEngine;

/// <summary>
/// The damage code that lowers playerHealth is not part of this code.
/// </summary>
public class FPSPlayer : MonoBehaviour
{
    /// <summary>
    /// A fraction of full health, which LevelManager shows in the health bar.
    /// </summary>
    public static float playerHealth = 1;
}
