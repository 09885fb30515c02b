using UnityEngine;

/// <summary>
/// Holds the stats that the menu and Guns write for the weapon in hand. The firing code that
/// reads them is not part of this code.
/// </summary>
public class WeaponBehavior : MonoBehaviour
{
    public static float UGRange, UGDamage, UGFireRate, UGAccuracy;
    public static int UGMagazine, UGReloadBullets;
}
