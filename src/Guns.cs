/*
 * Sets up the weapon chosen in the menu when this object starts. Start reads the static
 * MenuManager.weaponCounter, shows the one matching weapon object and hides the other four, then
 * writes that weapon's stats into the static UG fields of WeaponBehavior. Each weapon has a base
 * stat set followed by up to three upgrade tiers, each gated by a PlayerPrefs flag equal to 1 and
 * applied in ascending order, so a later tier overwrites an earlier one. Because the stats live in
 * static fields, whatever reads WeaponBehavior later sees the values from the last Start that
 * matched a weapon.
 */
using UnityEngine;

public class Guns : MonoBehaviour
{
    /// <summary>
    /// Five weapon objects toggled by Start; whichever branch runs calls SetActive on all five, so
    /// every one of them needs a reference.
    /// </summary>
    public GameObject m1911;
    public GameObject mp4;
    public GameObject shootgun;
    public GameObject mp5;
    public GameObject ak47;

    // Start is called before the first frame update
    void Start()
    {
        // Counter values map 1 to m1911, 2 to shootgun, 3 to mp5, 4 to mp4 and 5 to ak47. The
        // branches are separate ifs, but they all test one value that Start never changes, so at
        // most one runs. For any other value nothing is toggled and the WeaponBehavior stats keep
        // whatever they held before.
        if (MenuManager.weaponCounter == 1)
        {
            m1911.SetActive(true);
            mp4.SetActive(false);
            shootgun.SetActive(false);
            mp5.SetActive(false);
            ak47.SetActive(false);
            // Base stats are written first and unconditionally, so a weapon with no upgrades still
            // replaces stats left over from a previously selected weapon.
            WeaponBehavior.UGRange = 30;
            WeaponBehavior.UGDamage = 20;
            WeaponBehavior.UGFireRate = 0.015f;
            WeaponBehavior.UGAccuracy = 0.055f;
            // In every tier of every weapon, the magazine size and the reload bullet count are set
            // to the same value.
            WeaponBehavior.UGMagazine = 5;
            WeaponBehavior.UGReloadBullets = 5;
            // PlayerPrefs.GetInt returns 0 for a missing key, so an unset upgrade flag leaves the
            // current values in place. Tiers are checked independently rather than as a chain:
            // with only m1911up4 set, the base values are replaced directly by range 100, damage
            // 75 and magazine 12.
            if (PlayerPrefs.GetInt("m1911up2") == 1)
            {
                WeaponBehavior.UGRange = 50;
                WeaponBehavior.UGDamage = 30;
                WeaponBehavior.UGFireRate = 0.012f;
                WeaponBehavior.UGAccuracy = 0.045f;
                WeaponBehavior.UGMagazine = 8;
                WeaponBehavior.UGReloadBullets = 8;
            }

            if (PlayerPrefs.GetInt("m1911up3") == 1)
            {
                WeaponBehavior.UGRange = 70;
                WeaponBehavior.UGDamage = 50;
                WeaponBehavior.UGFireRate = 0.010f;
                WeaponBehavior.UGAccuracy = 0.03f;
                WeaponBehavior.UGMagazine = 10;
                WeaponBehavior.UGReloadBullets = 10;
            }

            // The last tier checked wins: if up2 and up4 are both set, up4's values overwrite
            // up2's, and whether the up3 block was skipped makes no difference.
            if (PlayerPrefs.GetInt("m1911up4") == 1)
            {
                WeaponBehavior.UGRange = 100;
                WeaponBehavior.UGDamage = 75;
                WeaponBehavior.UGFireRate = 0.009f;
                WeaponBehavior.UGAccuracy = 0.025f;
                WeaponBehavior.UGMagazine = 12;
                WeaponBehavior.UGReloadBullets = 12;
            }

        }
        if (MenuManager.weaponCounter == 4)
        {
            m1911.SetActive(false);
            mp4.SetActive(true);
            shootgun.SetActive(false);
            mp5.SetActive(false);
            ak47.SetActive(false);
            WeaponBehavior.UGRange = 40;
            WeaponBehavior.UGDamage = 28;
            WeaponBehavior.UGFireRate = 0.15f;
            WeaponBehavior.UGAccuracy = 0.03f;
            WeaponBehavior.UGMagazine = 30;
            WeaponBehavior.UGReloadBullets = 30;

            // Upgrade key spellings differ per weapon (Mp4up2 here, m1911up2 above), so the exact
            // string must match wherever the flag is saved.
            if (PlayerPrefs.GetInt("Mp4up2") == 1)
            {
                WeaponBehavior.UGRange = 60;
                WeaponBehavior.UGDamage = 30;
                WeaponBehavior.UGFireRate = 0.12f;
                WeaponBehavior.UGAccuracy = 0.025f;
                WeaponBehavior.UGMagazine = 34;
                WeaponBehavior.UGReloadBullets = 34;
            }

            if (PlayerPrefs.GetInt("Mp4up3") == 1)
            {
                WeaponBehavior.UGRange = 70;
                WeaponBehavior.UGDamage = 35;
                WeaponBehavior.UGFireRate = 0.1f;
                WeaponBehavior.UGAccuracy = 0.02f;
                WeaponBehavior.UGMagazine = 38;
                WeaponBehavior.UGReloadBullets = 38;
            }

            if (PlayerPrefs.GetInt("Mp4up4") == 1)
            {
                WeaponBehavior.UGRange = 100;
                WeaponBehavior.UGDamage = 45;
                WeaponBehavior.UGFireRate = 0.09f;
                WeaponBehavior.UGAccuracy = 0.01f;
                WeaponBehavior.UGMagazine = 40;
                WeaponBehavior.UGReloadBullets = 40;
            }
            
        }
        // Counter 2 comes after counter 4 in source order, which has no effect because only one
        // branch can match.
        if (MenuManager.weaponCounter == 2)
        {
            m1911.SetActive(false);
            mp4.SetActive(false);
            shootgun.SetActive(true);
            mp5.SetActive(false);
            ak47.SetActive(false);
            WeaponBehavior.UGRange = 35;
            WeaponBehavior.UGDamage = 20;
            // The shootgun's base fire rate of 1.95 is far larger than the other weapons' values,
            // and its tiers lower it step by step to 1.0.
            WeaponBehavior.UGFireRate = 1.95f;
            WeaponBehavior.UGAccuracy = 0.09f;
            WeaponBehavior.UGMagazine = 5;
            WeaponBehavior.UGReloadBullets = 5;

            if (PlayerPrefs.GetInt("shootGunup2") == 1)
            {
                WeaponBehavior.UGRange = 55;
                WeaponBehavior.UGDamage = 30;
                WeaponBehavior.UGFireRate = 1.8f;
                WeaponBehavior.UGAccuracy = 0.085f;
                WeaponBehavior.UGMagazine = 7;
                WeaponBehavior.UGReloadBullets = 7;
            }

            if (PlayerPrefs.GetInt("shootGunup3") == 1)
            {
                WeaponBehavior.UGRange = 75;
                WeaponBehavior.UGDamage = 35;
                WeaponBehavior.UGFireRate = 1.4f;
                WeaponBehavior.UGAccuracy = 0.08f;
                WeaponBehavior.UGMagazine = 9;
                WeaponBehavior.UGReloadBullets = 9;
            }

            if (PlayerPrefs.GetInt("shootGunup4") == 1)
            {
                WeaponBehavior.UGRange = 100;
                WeaponBehavior.UGDamage = 40;
                WeaponBehavior.UGFireRate = 1.0f;
                WeaponBehavior.UGAccuracy = 0.075f;
                WeaponBehavior.UGMagazine = 12;
                WeaponBehavior.UGReloadBullets = 12;
            }
        }

        if (MenuManager.weaponCounter == 3)
        {
            m1911.SetActive(false);
            mp4.SetActive(false);
            shootgun.SetActive(false);
            mp5.SetActive(true);
            ak47.SetActive(false);
            WeaponBehavior.UGRange = 40;
            WeaponBehavior.UGDamage = 27;
            WeaponBehavior.UGFireRate = 0.15f;
            WeaponBehavior.UGAccuracy = 0.055f;
            WeaponBehavior.UGMagazine = 20;
            WeaponBehavior.UGReloadBullets = 20;

            // Worked case: counter 3 with M5up2 and M5up4 set but not M5up3 moves range from 40 to
            // 60 to 100, ending at damage 47, fire rate 0.087, accuracy 0.025 and magazine 35.
            if (PlayerPrefs.GetInt("M5up2") == 1)
            {
                WeaponBehavior.UGRange = 60;
                WeaponBehavior.UGDamage = 33;
                WeaponBehavior.UGFireRate = 0.12f;
                WeaponBehavior.UGAccuracy = 0.045f;
                WeaponBehavior.UGMagazine = 25;
                WeaponBehavior.UGReloadBullets = 25;
            }

            if (PlayerPrefs.GetInt("M5up3") == 1)
            {
                WeaponBehavior.UGRange = 80;
                WeaponBehavior.UGDamage = 37;
                WeaponBehavior.UGFireRate = 0.097f;
                WeaponBehavior.UGAccuracy = 0.035f;
                WeaponBehavior.UGMagazine = 30;
                WeaponBehavior.UGReloadBullets = 30;
            }

            if (PlayerPrefs.GetInt("M5up4") == 1)
            {
                WeaponBehavior.UGRange = 100;
                WeaponBehavior.UGDamage = 47;
                WeaponBehavior.UGFireRate = 0.087f;
                WeaponBehavior.UGAccuracy = 0.025f;
                WeaponBehavior.UGMagazine = 35;
                WeaponBehavior.UGReloadBullets = 35;
            }
        }

        if (MenuManager.weaponCounter == 5)
        {
            m1911.SetActive(false);
            mp4.SetActive(false);
            shootgun.SetActive(false);
            mp5.SetActive(false);
            ak47.SetActive(true);
            WeaponBehavior.UGRange = 75;
            WeaponBehavior.UGDamage = 30;
            WeaponBehavior.UGFireRate = 0.112f;
            WeaponBehavior.UGAccuracy = 0.03f;
            WeaponBehavior.UGMagazine = 30;
            WeaponBehavior.UGReloadBullets = 30;

            if (PlayerPrefs.GetInt("Ak47up2") == 1)
            {
                WeaponBehavior.UGRange = 80;
                WeaponBehavior.UGDamage = 35;
                WeaponBehavior.UGFireRate = 0.11f;
                WeaponBehavior.UGAccuracy = 0.025f;
                WeaponBehavior.UGMagazine = 35;
                WeaponBehavior.UGReloadBullets = 35;
            }

            if (PlayerPrefs.GetInt("Ak47up3") == 1)
            {
                WeaponBehavior.UGRange = 100;
                WeaponBehavior.UGDamage = 40;
                WeaponBehavior.UGFireRate = 0.09f;
                WeaponBehavior.UGAccuracy = 0.020f;
                WeaponBehavior.UGMagazine = 40;
                WeaponBehavior.UGReloadBullets = 40;
            }

            if (PlayerPrefs.GetInt("Ak47up4") == 1)
            {
                // The ak47's top tier is the only one whose range exceeds 100, reaching 150.
                WeaponBehavior.UGRange = 150;
                WeaponBehavior.UGDamage = 50;
                WeaponBehavior.UGFireRate = 0.080f;
                WeaponBehavior.UGAccuracy = 0.010f;
                WeaponBehavior.UGMagazine = 50;
                WeaponBehavior.UGReloadBullets = 50;
            }
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
