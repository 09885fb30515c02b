/*
 * Runs a Unity menu scene: a main panel, a five-page level picker, a five-weapon shop with three
 * paid upgrade tiers per weapon, sound and exit dialogs, and a delayed load of the chosen level
 * scene. Progress is kept in PlayerPrefs under "coins", the "L" unlock keys, the "buyFalse"
 * purchase keys and the "up" upgrade keys. Start reads these once to restore locks and upgrade
 * tiers. Update then redraws panels, coin labels and weapon visuals each frame from levelPage,
 * shownWeapon and the prefs. Handlers change those values, write prefs, and set the static
 * weaponCounter and WeaponBehavior's static UG stats, which outlive this scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class MenuManager : MonoBehaviour
{
    /// <summary>
    /// Weapon on show in the weapon panel, from 1 to 5. frwrdWeapon and BackwrdWeapon wrap it so it
    /// stays in that range, and WeaponBtn resets it to 1. Update shows entry shownWeapon - 1 of
    /// weapons, weapons3d and gunSpecs, so those arrays need five entries each.
    /// </summary>
    private int shownWeapon = 1;
   
    /// <summary>
    /// Static, so the value outlives this scene when a level loads. It is 1 for the M1911 through 5
    /// for the AK47, matching the values of shownWeapon.
    /// </summary>
    public static int weaponCounter = 1;
    /// <summary>
    /// Panel roots switched by the navigation handlers. Start leaves only menu active, and each
    /// handler that opens one of menu, levelSelection or weaponSelection deactivates the one it
    /// leaves, so at most one of the three is shown at a time.
    /// </summary>
    public GameObject menu;
    public GameObject levelSelection;
    public GameObject weaponSelection;
    /// <summary>
    /// Loading overlay. Loading and GO activate it and only Start deactivates it, so once shown it
    /// stays up until the scene changes.
    /// </summary>
    public GameObject loading;
    /// <summary>
    /// Sound and exit dialogs. Sound, Exit, SoundExit and ExitNo always set both, so at most one of
    /// the two is open.
    /// </summary>
    public GameObject soundBox;
    public GameObject exitBox;
    /// <summary>
    /// Five level pages, indexed 0 to 4 by levelPage. Update activates exactly one of them whenever
    /// levelPage is in that range.
    /// </summary>
    public GameObject[] levelPannel;
    /// <summary>
    /// Update shows frwrdBtn on page 3 and hides it on page 4, and frwrd also hides it on reaching
    /// 4. Pages 0 to 2 leave it unchanged, and nothing else here shows it.
    /// </summary>
    public GameObject frwrdBtn;
    /// <summary>
    /// Update hides backwrdBtn on page 0 and shows it on page 1, and pages 2 to 4 leave it
    /// unchanged. Backwrd hides it only when levelPage reaches -1.
    /// </summary>
    public GameObject backwrdBtn;
    /// <summary>
    /// Start button for the selected level. Start, Play and SelectWeapon hide it, and each L
    /// handler shows it after setting levelCounter, so it is visible only after a level button has
    /// been pressed since the last of those three ran.
    /// </summary>
    public GameObject Go;
    /// <summary>
    /// Preview pictures for levels 1 to 25. Start and every L and Locked handler loop over indexes
    /// 0 to 24, so both this array and lockedLevelPics need at least 25 entries. L handler n shows
    /// levelPic[n - 1].
    /// </summary>
    public GameObject[] levelPic;
    /// <summary>
    /// weapons and weapons3d are indexed like gunSpecs, by shownWeapon - 1, with exactly one entry
    /// of each active after Update runs.
    /// </summary>
    public GameObject[] weapons;
    public GameObject[] weapons3d;
    /// <summary>
    /// Only Start touches this, activating it once.
    /// </summary>
    public GameObject selectBtnWeapon;
    /// <summary>
    /// Lock overlays for the level buttons. Unlock hides entry n - 1 when pref "Ln" is 1, for n
    /// from 1 to 24, and nothing here shows them again.
    /// </summary>
    public GameObject[] lockedLevels;
    /// <summary>
    /// Stat panels, one per weapon, shown and hidden by Update alongside weapons.
    /// </summary>
    public GameObject[] gunSpecs;
    /// <summary>
    /// Three upgrade buttons per weapon: entry 0 buys tier 2, entry 1 buys tier 3 and entry 2 buys
    /// tier 4. Each tier handler hides its own button, the tier 2 and 3 handlers also show the next
    /// one, and UpGrade hides the buttons of tiers already owned.
    /// </summary>
    public GameObject[] m1911UG;
    public GameObject[] shootgunUG;
    public GameObject[] m5UG;
    public GameObject[] mp4UG;
    public GameObject[] ak47UG;
    /// <summary>
    /// Upgrade animators. Each takes an int parameter from 2 to 4 for the owned tier, under a
    /// different name per weapon: "m1911", "shootGun", "M5", "Mp4" and "Ak47".
    /// </summary>
    public Animator m1911Animator;
    public Animator shootGunAnimator;
    public Animator m5Animator;
    public Animator mp4Animator;
    public Animator ak47Animator;

    /// <summary>
    /// Cached copy of the "coins" pref, refreshed by Start and by every Update, with
    /// LevelManager.coins as the fallback when the key is absent. Purchase handlers compare the
    /// price with this copy but subtract from the pref itself, so after a purchase this copy lags
    /// until the next Update.
    /// </summary>
    public int coins;
    /// <summary>
    /// Both labels show the same pref value and are rewritten every frame.
    /// </summary>
    public Text coinMenu;
    public Text coinWeapon;
    /// <summary>
    /// Index of the visible level page, from 0 to 4. Update shows levelPannel[levelPage] and hides
    /// the others.
    /// </summary>
    private int levelPage;
    /// <summary>
    /// Level chosen in the picker: 1 to 25, or 0 when none is picked. Play resets it to 0 and L
    /// handlers set it. loadLevel loads the scene whose build index equals it, and at 0 nothing
    /// loads.
    /// </summary>
    private int levelCounter;

    /// <summary>
    /// Owned-tier flags, set by the tier handlers and by UpGrade at Start; nothing here clears
    /// them. Update reads them to push the highest owned tier into the weapon's animator while that
    /// weapon is shown.
    /// </summary>
    private bool m1911Upgrade2;
    private bool m1911Upgrade3;
    private bool m1911Upgrade4;
    private bool shootGunUpgrade2;
    private bool shootGunUpgrade3;
    private bool shootGunUpgrade4;
    private bool m5Upgrade2;
    private bool m5Upgrade3;
    private bool m5Upgrade4;
    private bool mp4Upgrade2;
    private bool mp4Upgrade3;
    private bool mp4Upgrade4;
    private bool ak47Upgrade2;
    private bool ak47Upgrade3;
    private bool ak47Upgrade4;
    /// <summary>
    /// Set only by the Locked handlers, to a value from 2 to 25, and used only to pick which
    /// lockedLevelPics entry to show.
    /// </summary>
    private int lockedCounter;
    /// <summary>
    /// Pictures shown when a locked level button is pressed. They use the same 25-entry layout as
    /// levelPic.
    /// </summary>
    public GameObject[] lockedLevelPics;

    /// <summary>
    /// When ticked, Start wipes every pref through DeletPlayerPrefs. That runs after Unlock and
    /// UpGrade have read the prefs, so this visit still shows the old locks and tiers. coins and
    /// its labels fall back to LevelManager.coins once Update refreshes them.
    /// </summary>
    public bool playerprefsDelete;

    /// <summary>
    /// Buy buttons for the four weapons that must be purchased; the M1911 has none. A buy handler
    /// hides its button at once, and Update hides it again each frame that weapon is shown with its
    /// "buyFalse" pref at 1, so it stays hidden on later visits.
    /// </summary>
    public GameObject buyBtnShootgun;
    public GameObject buyBtnM5;
    public GameObject buyBtnMp4;
    public GameObject buyBtnAk47;

    private bool weaponBought;
    /// <summary>
    /// Prices are compared with coins using &gt;=, so a balance equal to the price is enough, and a
    /// price of 0 always succeeds.
    /// </summary>
    public int CoinsForShootGun;
    public int CoinsForM5;
    public int CoinsForMp4;
    public int CoinsForAk47;
    public int coinsForM1911UG2;
    public int coinsForM1911UG3;
    public int coinsForM1911UG4;
    public int coinsForShootGunUG2;
    public int coinsForShootGunUG3;
    public int coinsForShootGunUG4;
    public int coinsForM5UG2;
    public int coinsForM5UG3;
    public int coinsForM5UG4;
    /// <summary>
    /// These three prices are read by the Mp4UG handlers.
    /// </summary>
    public int coinsForM4UG2;
    public int coinsForM4UG3;
    public int coinsForM4UG4;
    public int coinsForAk47UG2;
    public int coinsForAk47UG3;
    public int coinsForAk47UG4;

    /// <summary>
    /// Update copies soundSlider.value into all six volumes every frame, so moving the slider takes
    /// effect at once. Start does the same before the first frame.
    /// </summary>
    public AudioSource buttonClickSound;
    public AudioSource backgroundSound;
    public AudioSource buySound;
    public AudioSource watchVideoRewardSound;
    public AudioSource inappSound;
    public AudioSource upGradeSound;
    public Slider soundSlider;
    /// <summary>
    /// Static copy of the slider value, written only in Start. Update changes the volumes but not
    /// this field.
    /// </summary>
    public static float slidervalue;

    
    /// <summary>
    /// One-shot ad gates, reset to true in Start. ads is shared by Exit and GO, so at most one
    /// interstitial is requested per run of this component. videoAds likewise allows one
    /// rewarded-ad request.
    /// </summary>
    private bool ads;
    private bool videoAds;

  

    /// <summary>
    /// Order matters here. Volumes and panels are set first and coins is read, then Unlock and
    /// UpGrade restore state from prefs before DeletPlayerPrefs may erase them. The loop hides
    /// every level picture until a level button is pressed. The upgrade buttons of the four buyable
    /// weapons start non-interactable until Update finds the weapon bought.
    /// </summary>
    private void Start()
    {
        ads =true;
        videoAds =true;
        slidervalue = soundSlider.value;
        // Invoke in GO runs on scaled time, so a timeScale left at 0 would keep loadLevel from
        // ever firing. Resetting it here lets the delayed load run.
        Time.timeScale = 1;
        buttonClickSound.volume=soundSlider.value;
        backgroundSound.volume=soundSlider.value;
        buySound.volume = soundSlider.value;
        watchVideoRewardSound.volume = soundSlider.value;
        inappSound.volume = soundSlider.value;
        upGradeSound.volume = soundSlider.value;
        menu.SetActive(true);
        levelSelection.SetActive(false);
        weaponSelection.SetActive(false);
        loading.SetActive(false);
        soundBox.SetActive(false);
        exitBox.SetActive(false);
        
        Go.SetActive(false);
        levelPage = 0;
        levelCounter = 0;
        // UpGrade below may overwrite this with the last weapon whose tier prefs it finds. Update
        // sets it back to 1 on the first frame, because shownWeapon starts at 1.
        weaponCounter = 1;
        selectBtnWeapon.SetActive(true);
        // GetInt returns LevelManager.coins only while the "coins" key does not exist. Once any
        // purchase writes the key, the stored value is used.
        coins = PlayerPrefs.GetInt("coins",LevelManager.coins);
        Unlock();
        UpGrade();
        DeletPlayerPrefs();

        for (int i = 0; i <=24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }

        // Disabled here. Update enables each weapon's three buttons while that weapon is shown and
        // its "buyFalse" pref is 1. Only Start disables them, so they stay interactable after
        // switching away. The M1911 buttons are not disabled.
        shootgunUG[0].GetComponent<Button>().interactable = false;
        shootgunUG[1].GetComponent<Button>().interactable = false;
        shootgunUG[2].GetComponent<Button>().interactable = false;

        mp4UG[0].GetComponent<Button>().interactable = false;
        mp4UG[1].GetComponent<Button>().interactable = false;
        mp4UG[2].GetComponent<Button>().interactable = false;

        m5UG[0].GetComponent<Button>().interactable = false;
        m5UG[1].GetComponent<Button>().interactable = false;
        m5UG[2].GetComponent<Button>().interactable = false;

        ak47UG[0].GetComponent<Button>().interactable = false;
        ak47UG[1].GetComponent<Button>().interactable = false;
        ak47UG[2].GetComponent<Button>().interactable = false;
    }
    /// <summary>
    /// This rebuilds the panel state every frame from levelPage, shownWeapon and PlayerPrefs.
    /// Button handlers only change those values; they don't toggle most objects themselves.
    /// </summary>
    private void Update()
    {
        
        buttonClickSound.volume = soundSlider.value;
        backgroundSound.volume = soundSlider.value;
        buySound.volume = soundSlider.value;
        watchVideoRewardSound.volume = soundSlider.value;
        inappSound.volume = soundSlider.value;
        upGradeSound.volume = soundSlider.value;
        // The labels read the pref with the cached coins as fallback before the next line
        // refreshes coins. While the key is absent, they show the previous value of coins for one
        // frame.
        coinMenu.text = PlayerPrefs.GetInt("coins",coins).ToString();
        coinWeapon.text = PlayerPrefs.GetInt("coins", coins).ToString();
        coins = PlayerPrefs.GetInt("coins",LevelManager.coins);
        // Each page branch is checked on its own. A levelPage outside 0 to 4, such as -1 after
        // Backwrd, matches none of them, so the pages keep their last state.
        if (levelPage == 0)
        {
            levelPannel[0].SetActive(true);
            levelPannel[1].SetActive(false);
            levelPannel[2].SetActive(false);
            levelPannel[3].SetActive(false);
            levelPannel[4].SetActive(false);
            backwrdBtn.SetActive(false);
        }
        if (levelPage == 1)
        {
            levelPannel[0].SetActive(false);
            levelPannel[1].SetActive(true);
            levelPannel[2].SetActive(false);
            levelPannel[3].SetActive(false);
            levelPannel[4].SetActive(false);
            backwrdBtn.SetActive(true);
        }
        if (levelPage == 2)
        {
            levelPannel[0].SetActive(false);
            levelPannel[1].SetActive(false);
            levelPannel[2].SetActive(true);
            levelPannel[3].SetActive(false);
            levelPannel[4].SetActive(false);
        }
        if (levelPage == 3)
        {
            levelPannel[0].SetActive(false);
            levelPannel[1].SetActive(false);
            levelPannel[2].SetActive(false);
            levelPannel[3].SetActive(true);
            levelPannel[4].SetActive(false);
            frwrdBtn.SetActive(true);
        }
        if (levelPage == 4)
        {
            levelPannel[0].SetActive(false);
            levelPannel[1].SetActive(false);
            levelPannel[2].SetActive(false);
            levelPannel[3].SetActive(false);
            levelPannel[4].SetActive(true);
            frwrdBtn.SetActive(false);
        }
        
        // Each weapon branch activates only index shownWeapon - 1 in weapons, weapons3d and
        // gunSpecs. The M1911 branch sets weaponCounter to 1 with no purchase check, unlike the
        // other four branches.
        if(shownWeapon == 1)
        {
            weapons[0].SetActive(true);
            weapons[1].SetActive(false);
            weapons[2].SetActive(false);
            weapons[3].SetActive(false);
            weapons[4].SetActive(false);
            weapons3d[0].SetActive(true);
            weapons3d[1].SetActive(false);
            weapons3d[2].SetActive(false);
            weapons3d[3].SetActive(false);
            weapons3d[4].SetActive(false);
            weaponCounter = 1;
            gunSpecs[0].SetActive(true);
            gunSpecs[1].SetActive(false);
            gunSpecs[2].SetActive(false);
            gunSpecs[3].SetActive(false);
            gunSpecs[4].SetActive(false);
            // The tier checks run in order, so the highest owned tier is the last value written.
            // For example, with m1911Upgrade2 and m1911Upgrade3 true, the parameter ends the frame
            // at 3.
            if (m1911Upgrade2)
            {
                m1911Animator.SetInteger("m1911", 2);
            }
            if (m1911Upgrade3)
            {
                m1911Animator.SetInteger("m1911", 3);
            }
            if (m1911Upgrade4)
            {
                m1911Animator.SetInteger("m1911", 4);
            }
        }
        if (shownWeapon == 2)
        {
            weapons[0].SetActive(false);
            weapons[1].SetActive(true);
            weapons[2].SetActive(false);
            weapons[3].SetActive(false);
            weapons[4].SetActive(false);
            weapons3d[0].SetActive(false);
            weapons3d[1].SetActive(true);
            weapons3d[2].SetActive(false);
            weapons3d[3].SetActive(false);
            weapons3d[4].SetActive(false);
            gunSpecs[0].SetActive(false);
            gunSpecs[1].SetActive(true);
            gunSpecs[2].SetActive(false);
            gunSpecs[3].SetActive(false);
            gunSpecs[4].SetActive(false);
            if (shootGunUpgrade2)
            {
                shootGunAnimator.SetInteger("shootGun", 2);
            }
            if (shootGunUpgrade3)
            {
                shootGunAnimator.SetInteger("shootGun", 3);
            }
            if (shootGunUpgrade4)
            {
                shootGunAnimator.SetInteger("shootGun", 4);
            }
            // weaponCounter changes only when this weapon is bought. Viewing an unbought shotgun
            // right after the M1911 leaves it at 1, so the selection stays on the last owned
            // weapon that was shown.
            if (PlayerPrefs.GetInt("buyFalseShootGun")==1)
            {
                weaponCounter = 2;
                buyBtnShootgun.SetActive(false);

                // Re-enabled on every frame this branch runs; Start is the only place that
                // disables them.
                shootgunUG[0].GetComponent<Button>().interactable = true;
                shootgunUG[1].GetComponent<Button>().interactable = true;
                shootgunUG[2].GetComponent<Button>().interactable = true;
            }
        }
        if (shownWeapon == 3)
        {
            weapons[0].SetActive(false);
            weapons[1].SetActive(false);
            weapons[2].SetActive(true);
            weapons[3].SetActive(false);
            weapons[4].SetActive(false);
            weapons3d[0].SetActive(false);
            weapons3d[1].SetActive(false);
            weapons3d[2].SetActive(true);
            weapons3d[3].SetActive(false);
            weapons3d[4].SetActive(false);
            gunSpecs[0].SetActive(false);
            gunSpecs[1].SetActive(false);
            gunSpecs[2].SetActive(true);
            gunSpecs[3].SetActive(false);
            gunSpecs[4].SetActive(false);
            // Same tier order as the M1911 branch: the last true flag decides the "M5" parameter.
            if (m5Upgrade2)
            {
                m5Animator.SetInteger("M5", 2);
            }
            if (m5Upgrade3)
            {
                m5Animator.SetInteger("M5", 3);
            }
            if (m5Upgrade4)
            {
                m5Animator.SetInteger("M5", 4);
            }
            // Same purchase gate as the shotgun branch, keyed on "buyFalseM5". weaponCounter
            // becomes 3 only when that pref is 1.
            if (PlayerPrefs.GetInt("buyFalseM5") == 1)
            {
                weaponCounter = 3;
                buyBtnM5.SetActive(false);

                m5UG[0].GetComponent<Button>().interactable = true;
                m5UG[1].GetComponent<Button>().interactable = true;
                m5UG[2].GetComponent<Button>().interactable = true;
            }
        }
        if (shownWeapon == 4)
        {
            weapons[0].SetActive(false);
            weapons[1].SetActive(false);
            weapons[2].SetActive(false);
            weapons[3].SetActive(true);
            weapons[4].SetActive(false);
            weapons3d[0].SetActive(false);
            weapons3d[1].SetActive(false);
            weapons3d[2].SetActive(false);
            weapons3d[3].SetActive(true);
            weapons3d[4].SetActive(false);
            gunSpecs[0].SetActive(false);
            gunSpecs[1].SetActive(false);
            gunSpecs[2].SetActive(false);
            gunSpecs[3].SetActive(true);
            gunSpecs[4].SetActive(false);
            if (mp4Upgrade2)
            {
                mp4Animator.SetInteger("Mp4", 2);
            }
            if (mp4Upgrade3)
            {
                mp4Animator.SetInteger("Mp4", 3);
            }
            if (mp4Upgrade4)
            {
                mp4Animator.SetInteger("Mp4", 4);
            }
            // Keyed on "buyFalseMp4"; selects weaponCounter 4 and unlocks the Mp4 upgrade buttons
            // only when the weapon is bought.
            if (PlayerPrefs.GetInt("buyFalseMp4") == 1)
            {
                weaponCounter = 4;
                buyBtnMp4.SetActive(false);

                mp4UG[0].GetComponent<Button>().interactable = true;
                mp4UG[1].GetComponent<Button>().interactable = true;
                mp4UG[2].GetComponent<Button>().interactable = true;
            }
        }
        if (shownWeapon == 5)
        {
            weapons[0].SetActive(false);
            weapons[1].SetActive(false);
            weapons[2].SetActive(false);
            weapons[3].SetActive(false);
            weapons[4].SetActive(true);
            weapons3d[0].SetActive(false);
            weapons3d[1].SetActive(false);
            weapons3d[2].SetActive(false);
            weapons3d[3].SetActive(false);
            weapons3d[4].SetActive(true);
            gunSpecs[0].SetActive(false);
            gunSpecs[1].SetActive(false);
            gunSpecs[2].SetActive(false);
            gunSpecs[3].SetActive(false);
            gunSpecs[4].SetActive(true);
            if (ak47Upgrade2)
            {
                ak47Animator.SetInteger("Ak47", 2);
            }
            if (ak47Upgrade3)
            {
                ak47Animator.SetInteger("Ak47", 3);
            }
            if (ak47Upgrade4)
            {
                ak47Animator.SetInteger("Ak47", 4);
            }
            // Keyed on "buyFalseAk47"; selects weaponCounter 5 and unlocks the AK47 upgrade
            // buttons only when the weapon is bought.
            if (PlayerPrefs.GetInt("buyFalseAk47") == 1)
            {
                weaponCounter = 5;
                buyBtnAk47.SetActive(false);

                ak47UG[0].GetComponent<Button>().interactable = true;
                ak47UG[1].GetComponent<Button>().interactable = true;
                ak47UG[2].GetComponent<Button>().interactable = true;
            }
        }
    }

    /// <summary>
    /// Opens an external privacy page through Application.OpenURL. Unlike MoreGame and RateUs, it
    /// plays no click sound.
    /// </summary>
    public void PrivacyPolicy()
    {
     Application.OpenURL("https://sites.google.com/view/solravex/privacy-policy");
    }
    /// <summary>
    /// Requests a rewarded ad from AdManager.instance at most once per run: videoAds is cleared
    /// after the first press and only Start sets it again. No coins are changed here.
    /// </summary>
    public void WatchVideo()
    {
        if (videoAds)
        {
            AdManager.instance.ShowRewardedAd_Unity_Admob();
            videoAds = false;
        }
    }
    /// <summary>
    /// Resetting levelCounter and hiding Go means a level picked on an earlier visit to the picker
    /// cannot be started until a level button is pressed again.
    /// </summary>
    public void Play()
    {
        buttonClickSound.Play();
        menu.SetActive(false);
        levelSelection.SetActive(true);
        levelCounter = 0;
        Go.SetActive(false);
        
        
    }
    /// <summary>
    /// Opens an external store page through Application.OpenURL after the click sound.
    /// </summary>
    public void MoreGame()
    {
        buttonClickSound.Play();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Solravex");
    }
    /// <summary>
    /// Same pattern as MoreGame, with a different page.
    /// </summary>
    public void RateUs()
    {
        buttonClickSound.Play();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.gt.MadDeadTarget");
    }
    /// <summary>
    /// Shares the ads gate with GO, so whichever of the two runs first requests the interstitial
    /// and the other skips it. The exit dialog then replaces the sound dialog.
    /// </summary>
    public void Exit()
    {
        if (ads)
        {
            AdManager.instance.ShowInterstitialAd();
            ads = false;
        }

        buttonClickSound.Play();

        soundBox.SetActive(false);
        exitBox.SetActive(true);
    }
    /// <summary>
    /// Application.Quit closes a built player; it has no effect in the editor.
    /// </summary>
    public void ExitYes()
    {
        Application.Quit();
        
    }
    /// <summary>
    /// Closes both dialogs like SoundExit, but without the click sound.
    /// </summary>
    public void ExitNo()
    {
        soundBox.SetActive(false);
        exitBox.SetActive(false);
    }
    /// <summary>
    /// Opening the sound dialog closes the exit dialog.
    /// </summary>
    public void Sound()
    {
        buttonClickSound.Play();
        soundBox.SetActive(true);
        exitBox.SetActive(false);
    }
    public void SoundExit()
    {
        buttonClickSound.Play();
        soundBox.SetActive(false);
        exitBox.SetActive(false);
    }

    /// <summary>
    /// Returns to the main panel without resetting levelCounter or Go. Play clears them on the next
    /// entry.
    /// </summary>
    public void BackLevel()
    {
        buttonClickSound.Play();
        menu.SetActive(true);
        levelSelection.SetActive(false);
        soundBox.SetActive(false);
        exitBox.SetActive(false);
        
    }
   
    /// <summary>
    /// This handler and Backwrd change only levelPage. Update shows the matching page on the next
    /// frame.
    /// </summary>
    public void frwrd()
    {
        buttonClickSound.Play();
        levelPage++;
        // Update also hides frwrdBtn for page 4. This call hides it in the same frame instead of
        // waiting for Update.
        if (levelPage == 4)
        {
            frwrdBtn.SetActive(false);

        }
    }
    /// <summary>
    /// Update has branches only for levelPage from 0 to 4.
    /// </summary>
    public void Backwrd()
    {
        buttonClickSound.Play();
        levelPage--;
        if(levelPage==-1)
        {
            backwrdBtn.SetActive(false);

        }
    }
    /// <summary>
    /// Opening the shop always starts on the M1911, so Update sets weaponCounter to 1 on the next
    /// frame.
    /// </summary>
    public void WeaponBtn()
    {
        buttonClickSound.Play();
        menu.SetActive(false);
        weaponSelection.SetActive(true);
        shownWeapon = 1;
    }
    /// <summary>
    /// Leaves shownWeapon and weaponCounter as they were.
    /// </summary>
    public void BackWeapon()
    {
        buttonClickSound.Play();
        menu.SetActive(true);
        weaponSelection.SetActive(false);
        soundBox.SetActive(false);
        exitBox.SetActive(false);
    }
    /// <summary>
    /// Moves from the shop to the level picker without touching weaponCounter, which keeps whatever
    /// value Update last wrote. For example, after viewing a bought M5 and then an unbought Mp4, it
    /// is still 3. Go is hidden, so a level must be picked again.
    /// </summary>
    public void SelectWeapon()
    {
        buttonClickSound.Play();
        levelSelection.SetActive(true);
        weaponSelection.SetActive(false);
        Go.SetActive(false);
    }

    /// <summary>
    /// Steps forward through the five weapons, wrapping from 5 back to 1.
    /// </summary>
    public void frwrdWeapon()
    {
        buttonClickSound.Play();
        shownWeapon++;
        if(shownWeapon == 6)
        {
            shownWeapon = 1;
        }
    }
    /// <summary>
    /// Steps backward through the weapons, wrapping from 1 to 5.
    /// </summary>
    public void BackwrdWeapon()
    {
        buttonClickSound.Play();
        shownWeapon--;
        if (shownWeapon == 0)
        {
            shownWeapon = 5;
        }
    }
    /// <summary>
    /// Only activates the loading overlay. Unlike GO, it schedules no scene load.
    /// </summary>
    public void Loading()
    {
        
        loading.SetActive(true);
    }
    /// <summary>
    /// Shows the overlay and schedules loadLevel two seconds of scaled time later. loadLevel reads
    /// levelCounter when it fires, not now. With levelCounter at 0, nothing loads and the overlay
    /// stays up.
    /// </summary>
    public void GO()
    {
        if (ads)
        {
            AdManager.instance.ShowInterstitialAd();
            ads = false;
        }
        buttonClickSound.Play();
        loading.SetActive(true);
        
        // The string must match the method name loadLevel exactly, because Invoke looks the method
        // up by name on this component.
        Invoke("loadLevel",2);
    }

    

    /// <summary>
    /// Level button handler; L2 to L25 repeat it with their own number. It sets levelCounter, shows
    /// Go, clears every level and locked picture, then shows levelPic[levelCounter - 1]. For L7,
    /// that is levelPic[6].
    /// </summary>
    public void L1()
    {
        buttonClickSound.Play();
        levelCounter = 1;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }

        // levelCounter is 1-based and the array is 0-based, hence the minus one.
        levelPic[levelCounter-1].SetActive(true);
    }
    /// <summary>
    /// Selects level 2: levelPic[1] is shown and loadLevel would load build index 2.
    /// </summary>
    public void L2()
    {
        buttonClickSound.Play();
        levelCounter = 2;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter-1].SetActive(true);
    }
    /// <summary>
    /// Selects level 3, showing levelPic[2].
    /// </summary>
    public void L3()
    {
        buttonClickSound.Play();
        levelCounter = 3;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 4, showing levelPic[3].
    /// </summary>
    public void L4()
    {
        buttonClickSound.Play();
        levelCounter = 4;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 5, the last level whose lock overlay is at index 4 in lockedLevels.
    /// </summary>
    public void L5()
    {
        buttonClickSound.Play();
        levelCounter = 5;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 6, showing levelPic[5].
    /// </summary>
    public void L6()
    {
        buttonClickSound.Play();
        levelCounter = 6;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 7, showing levelPic[6].
    /// </summary>
    public void L7()
    {
        buttonClickSound.Play();
        levelCounter = 7;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 8, showing levelPic[7].
    /// </summary>
    public void L8()
    {
        buttonClickSound.Play();
        levelCounter = 8;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 9, showing levelPic[8].
    /// </summary>
    public void L9()
    {
        buttonClickSound.Play();
        levelCounter = 9;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 10, showing levelPic[9] and mapping to build index 10.
    /// </summary>
    public void L10()
    {
        buttonClickSound.Play();
        levelCounter = 10;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 11, showing levelPic[10].
    /// </summary>
    public void L11()
    {
        buttonClickSound.Play();
        levelCounter = 11;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 12, showing levelPic[11].
    /// </summary>
    public void L12()
    {
        buttonClickSound.Play();
        levelCounter = 12;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 13, showing levelPic[12].
    /// </summary>
    public void L13()
    {
        buttonClickSound.Play();
        levelCounter = 13;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 14, showing levelPic[13].
    /// </summary>
    public void L14()
    {
        buttonClickSound.Play();
        levelCounter = 14;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 15, showing levelPic[14].
    /// </summary>
    public void L15()
    {
        buttonClickSound.Play();
        levelCounter = 15;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 16, showing levelPic[15].
    /// </summary>
    public void L16()
    {
        buttonClickSound.Play();
        levelCounter = 16;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 17, showing levelPic[16].
    /// </summary>
    public void L17()
    {
        buttonClickSound.Play();
        levelCounter = 17;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 18, showing levelPic[17].
    /// </summary>
    public void L18()
    {
        buttonClickSound.Play();
        levelCounter = 18;
        Go.SetActive(true);
        for (int i = 0; i <=24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 19, showing levelPic[18].
    /// </summary>
    public void L19()
    {
        buttonClickSound.Play();
        levelCounter = 19;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 20, showing levelPic[19].
    /// </summary>
    public void L20()
    {
        buttonClickSound.Play();
        levelCounter = 20;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 21, showing levelPic[20].
    /// </summary>
    public void L21()
    {
        buttonClickSound.Play();
        levelCounter = 21;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 22, showing levelPic[21].
    /// </summary>
    public void L22()
    {
        buttonClickSound.Play();
        levelCounter = 22;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 23, showing levelPic[22].
    /// </summary>
    public void L23()
    {
        buttonClickSound.Play();
        levelCounter = 23;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects level 24, whose lock overlay lockedLevels[23] is the last one Unlock handles.
    /// </summary>
    public void L24()
    {
        buttonClickSound.Play();
        levelCounter = 24;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Selects the last level. levelCounter 25 shows levelPic[24], the highest index the clearing
    /// loop reaches, and loadLevel maps it to build index 25.
    /// </summary>
    public void L25()
    {
        buttonClickSound.Play();
        levelCounter = 25;
        Go.SetActive(true);
        for (int i = 0; i <= 24; i++)
        {
            levelPic[i].SetActive(false);
            lockedLevelPics[i].SetActive(false);
        }
        levelPic[levelCounter - 1].SetActive(true);
    }

    /// <summary>
    /// Locked button handler; Locked3 to Locked25 repeat it with their own number. It records
    /// lockedCounter, hides every level and locked picture, and shows lockedLevelPics[lockedCounter
    /// - 1]. levelCounter and Go are left as they are, so a visible Go still starts the last
    /// selected level.
    /// </summary>
    public void Locked2()
    {
        buttonClickSound.Play();
        lockedCounter = 2;

        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[2] for level 3.
    /// </summary>
    public void Locked3()
    {
        buttonClickSound.Play();
        lockedCounter = 3;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[3] for level 4.
    /// </summary>
    public void Locked4()
    {
        buttonClickSound.Play();
        lockedCounter = 4;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[4] for level 5.
    /// </summary>
    public void Locked5()
    {
        buttonClickSound.Play();
        lockedCounter = 5;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[5] for level 6.
    /// </summary>
    public void Locked6()
    {
        buttonClickSound.Play();
        lockedCounter = 6;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[6] for level 7.
    /// </summary>
    public void Locked7()
    {
        buttonClickSound.Play();
        lockedCounter = 7;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[7] for level 8.
    /// </summary>
    public void Locked8()
    {
        buttonClickSound.Play();
        lockedCounter = 8;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[8] for level 9.
    /// </summary>
    public void Locked9()
    {
        buttonClickSound.Play();
        lockedCounter = 9;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[9] for level 10.
    /// </summary>
    public void Locked10()
    {
        buttonClickSound.Play();
        lockedCounter = 10;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[10] for level 11.
    /// </summary>
    public void Locked11()
    {
        buttonClickSound.Play();
        lockedCounter = 11;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[11] for level 12.
    /// </summary>
    public void Locked12()
    {
        buttonClickSound.Play();
        lockedCounter = 12;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[12] for level 13.
    /// </summary>
    public void Locked13()
    {
        buttonClickSound.Play();
        lockedCounter = 13;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[13] for level 14.
    /// </summary>
    public void Locked14()
    {
        buttonClickSound.Play();
        lockedCounter = 14;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[14] for level 15.
    /// </summary>
    public void Locked15()
    {
        buttonClickSound.Play();
        lockedCounter = 15;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[15] for level 16.
    /// </summary>
    public void Locked16()
    {
        buttonClickSound.Play();
        lockedCounter = 16;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[16] for level 17.
    /// </summary>
    public void Locked17()
    {
        buttonClickSound.Play();
        lockedCounter = 17;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[17] for level 18.
    /// </summary>
    public void Locked18()
    {
        buttonClickSound.Play();
        lockedCounter = 18;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[18] for level 19.
    /// </summary>
    public void Locked19()
    {
        buttonClickSound.Play();
        lockedCounter = 19;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[19] for level 20.
    /// </summary>
    public void Locked20()
    {
        buttonClickSound.Play();
        lockedCounter = 20;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[20] for level 21.
    /// </summary>
    public void Locked21()
    {
        buttonClickSound.Play();
        lockedCounter = 21;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[21] for level 22.
    /// </summary>
    public void Locked22()
    {
        buttonClickSound.Play();
        lockedCounter = 22;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[22] for level 23.
    /// </summary>
    public void Locked23()
    {
        buttonClickSound.Play();
        lockedCounter = 23;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[23] for level 24.
    /// </summary>
    public void Locked24()
    {
        buttonClickSound.Play();
        lockedCounter = 24;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }
    /// <summary>
    /// Shows lockedLevelPics[24], the last entry, for level 25.
    /// </summary>
    public void Locked25()
    {
        buttonClickSound.Play();
        lockedCounter = 25;
        for (int i = 0; i <= 24; i++)
        {
            lockedLevelPics[i].SetActive(false);
            levelPic[i].SetActive(false);
        }

        lockedLevelPics[lockedCounter - 1].SetActive(true);
    }

    /// <summary>
    /// Maps levelCounter 1 to 25 to the scene with the same build index, so the levels must sit at
    /// indexes 1 to 25 in the build settings. Any other value, including 0, matches no branch and
    /// loads nothing.
    /// </summary>
    void loadLevel()
    {
        if(levelCounter == 1)
        {
            SceneManager.LoadScene(1);
        }
        if (levelCounter == 2)
        {
            SceneManager.LoadScene(2);
        }
        if (levelCounter == 3)
        {
            SceneManager.LoadScene(3);
        }
        if (levelCounter == 4)
        {
            SceneManager.LoadScene(4);
        }
        if (levelCounter == 5)
        {
            SceneManager.LoadScene(5);
        }
        if (levelCounter == 6)
        {
            SceneManager.LoadScene(6);
        }
        if (levelCounter == 7)
        {
            SceneManager.LoadScene(7);
        }
        if (levelCounter == 8)
        {
            SceneManager.LoadScene(8);
        }
        if (levelCounter == 9)
        {
            SceneManager.LoadScene(9);
        }
        if (levelCounter == 10)
        {
            SceneManager.LoadScene(10);
        }
        if (levelCounter == 11)
        {
            SceneManager.LoadScene(11);
        }
        if (levelCounter == 12)
        {
            SceneManager.LoadScene(12);
        }
        if (levelCounter == 13)
        {
            SceneManager.LoadScene(13);
        }
        if (levelCounter == 14)
        {
            SceneManager.LoadScene(14);
        }
        if (levelCounter == 15)
        {
            SceneManager.LoadScene(15);
        }
        if (levelCounter == 16)
        {
            SceneManager.LoadScene(16);
        }
        if (levelCounter == 17)
        {
            SceneManager.LoadScene(17);
        }
        if (levelCounter == 18)
        {
            SceneManager.LoadScene(18);
        }
        if (levelCounter == 19)
        {
            SceneManager.LoadScene(19);
        }
        if (levelCounter == 20)
        {
            SceneManager.LoadScene(20);
        }
        if (levelCounter == 21)
        {
            SceneManager.LoadScene(21);
        }
        if (levelCounter == 22)
        {
            SceneManager.LoadScene(22);
        }
        if (levelCounter == 23)
        {
            SceneManager.LoadScene(23);
        }
        if (levelCounter == 24)
        {
            SceneManager.LoadScene(24);
        }
        if (levelCounter == 25)
        {
            SceneManager.LoadScene(25);
        }
    }
    /// <summary>
    /// Runs once in Start. A key "Ln" equal to 1 hides lockedLevels[n - 1], for n from 1 to 24.
    /// GetInt returns 0 for absent keys, so a level never recorded stays locked. For example, "L5"
    /// = 1 hides lockedLevels[4].
    /// </summary>
    void Unlock()
    {
        if (PlayerPrefs.GetInt("L1") == 1)
        {
            lockedLevels[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L2") == 1)
        {
            lockedLevels[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L3") == 1)
        {
            lockedLevels[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L4") == 1)
        {
            lockedLevels[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L5") == 1)
        {
            lockedLevels[4].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L6") == 1)
        {
            lockedLevels[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L7") == 1)
        {
            lockedLevels[6].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L8") == 1)
        {
            lockedLevels[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L9") == 1)
        {
            lockedLevels[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L10") == 1)
        {
            lockedLevels[9].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L11") == 1)
        {
            lockedLevels[10].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L12") == 1)
        {
            lockedLevels[11].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L13") == 1)
        {
            lockedLevels[12].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L14") == 1)
        {
            lockedLevels[13].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L15") == 1)
        {
            lockedLevels[14].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L16") == 1)
        {
            lockedLevels[15].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L17") == 1)
        {
            lockedLevels[16].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L18") == 1)
        {
            lockedLevels[17].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L19") == 1)
        {
            lockedLevels[18].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L20") == 1)
        {
            lockedLevels[19].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L21") == 1)
        {
            lockedLevels[20].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L22") == 1)
        {
            lockedLevels[21].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L23") == 1)
        {
            lockedLevels[22].SetActive(false);
        }
        if (PlayerPrefs.GetInt("L24") == 1)
        {
            lockedLevels[23].SetActive(false);
        }
    }
    /// <summary>
    /// M1911 tier 2 purchase. The price check uses the cached coins, the deduction reads the pref
    /// fresh, and the flag and the "m1911up2" pref record ownership for Update and for the next
    /// UpGrade. The stats go into WeaponBehavior's shared statics, which every tier handler of
    /// every weapon writes, so the last purchase made decides them.
    /// </summary>
    public void M1911UG2()
    {
        if (coins >= coinsForM1911UG2)
        {
            upGradeSound.Play();
            m1911UG[0].SetActive(false);
            m1911UG[1].SetActive(true);
            m1911UG[2].SetActive(false);
            m1911Animator.SetInteger("m1911",2);
            // With 500 stored coins and a price of 200, this stores 300, and coins catches up on
            // the next Update.
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - coinsForM1911UG2);
            m1911Upgrade2 = true;


            // UpGrade repeats these values for "m1911up2", so a change here needs the matching
            // change there.
            WeaponBehavior.UGRange =50;
            WeaponBehavior.UGDamage=30;
            WeaponBehavior.UGFireRate = 0.012f;
            WeaponBehavior.UGAccuracy = 0.045f;
            WeaponBehavior.UGMagazine = 8;
            WeaponBehavior.UGReloadBullets = 8;
            PlayerPrefs.SetInt("m1911up2", 1);
        }
    }
    /// <summary>
    /// M1911 tier 3. Nothing checks that tier 2 is owned; only button visibility orders the tiers.
    /// It swaps the visible button from entry 1 to entry 2.
    /// </summary>
    public void M1911UG3()
    {
        if (coins >= coinsForM1911UG3)
        {
            upGradeSound.Play();
            WeaponBehavior.UGRange = 70;
            WeaponBehavior.UGDamage = 50;
            WeaponBehavior.UGFireRate = 0.010f;
            WeaponBehavior.UGAccuracy = 0.030f;
            WeaponBehavior.UGMagazine = 10;
            WeaponBehavior.UGReloadBullets = 10;
            m1911UG[1].SetActive(false);
            m1911UG[2].SetActive(true);
            m1911Animator.SetInteger("m1911", 3);
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - coinsForM1911UG3);
            m1911Upgrade3 = true;
            PlayerPrefs.SetInt("m1911up3", 1);
        }
    }
    /// <summary>
    /// Final M1911 tier. It hides the last button and shows none after it.
    /// </summary>
    public void M1911UG4()
    {
        if (coins >= coinsForM1911UG4)
        {
            upGradeSound.Play();
            WeaponBehavior.UGRange = 100;
            WeaponBehavior.UGDamage = 75;
            WeaponBehavior.UGFireRate = 0.009f;
            WeaponBehavior.UGAccuracy = 0.025f;
            WeaponBehavior.UGMagazine = 12;
            WeaponBehavior.UGReloadBullets = 12;
            m1911UG[2].SetActive(false);
            m1911Animator.SetInteger("m1911", 4);
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - coinsForM1911UG4);
            m1911Upgrade4 = true;
            PlayerPrefs.SetInt("m1911up4", 1);
        }
    }
    /// <summary>
    /// Shotgun tier 2, following the same flow as M1911UG2 with the shotgun animator, prices and
    /// "shootGunup2". Its UGFireRate values, 1.8, 1.4 and 1 for tiers 2 to 4, are far larger than
    /// the other weapons' and drop as the tier rises.
    /// </summary>
    public void shootGunUG2()
    {
        if (coins >=coinsForShootGunUG2)
        {
            upGradeSound.Play();
            shootgunUG[0].SetActive(false);
            shootgunUG[1].SetActive(true);
            shootgunUG[2].SetActive(false);
            shootGunAnimator.SetInteger("shootGun", 2);
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - coinsForShootGunUG2);
            WeaponBehavior.UGRange = 55;
                WeaponBehavior.UGDamage = 30;
                WeaponBehavior.UGFireRate = 1.8f;
                WeaponBehavior.UGAccuracy = 0.085f;
                WeaponBehavior.UGMagazine = 7;
                WeaponBehavior.UGReloadBullets = 7;
                shootGunUpgrade2 = true;
            PlayerPrefs.SetInt("shootGunup2", 1);
        }
    }
    /// <summary>
    /// Shotgun tier 3. UpGrade repeats these values for "shootGunup3".
    /// </summary>
    public void shootGunUG3()
    {
        if (coins >= coinsForShootGunUG3)
        {
            upGradeSound.Play();
            WeaponBehavior.UGRange = 75;
            WeaponBehavior.UGDamage = 35;
            WeaponBehavior.UGFireRate = 1.4f;
            WeaponBehavior.UGAccuracy = 0.080f;
            WeaponBehavior.UGMagazine = 9;
            WeaponBehavior.UGReloadBullets = 9;
            shootgunUG[1].SetActive(false);
            shootgunUG[2].SetActive(true);
            shootGunAnimator.SetInteger("shootGun", 3);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - coinsForShootGunUG3);
            shootGunUpgrade3 = true;
            PlayerPrefs.SetInt("shootGunup3", 1);
        }
    }
    /// <summary>
    /// Shotgun tier 4. The last shotgun button is hidden and none follows it.
    /// </summary>
    public void shootGunUG4()
    {
        if (coins >= coinsForShootGunUG4)
        {
            upGradeSound.Play();
            WeaponBehavior.UGRange = 100;
            WeaponBehavior.UGDamage = 40;
            WeaponBehavior.UGFireRate = 1f;
            WeaponBehavior.UGAccuracy = 0.075f;
            WeaponBehavior.UGMagazine = 12;
            WeaponBehavior.UGReloadBullets = 12;
            shootgunUG[2].SetActive(false);
            shootGunAnimator.SetInteger("shootGun", 4);

            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - coinsForShootGunUG4);
            shootGunUpgrade4 = true;
            PlayerPrefs.SetInt("shootGunup4", 1);
        }
    }
    /// <summary>
    /// M5 tier 2, recorded under "M5up2". Magazine and reload counts rise 25, 30 and 35 across
    /// tiers 2 to 4.
    /// </summary>
    public void M5UG2()
    {
        if (coins >= coinsForM5UG2)
        {
            upGradeSound.Play();
            m5UG[0].SetActive(false);
            m5UG[1].SetActive(true);
            m5UG[2].SetActive(false);
            m5Animator.SetInteger("M5", 2);
           
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - coinsForM5UG2);
            WeaponBehavior.UGRange = 60;
            WeaponBehavior.UGDamage = 33;
            WeaponBehavior.UGFireRate = 0.12f;
            WeaponBehavior.UGAccuracy = 0.045f;
            WeaponBehavior.UGMagazine = 25;
            WeaponBehavior.UGReloadBullets = 25;
            m5Upgrade2 = true;
            PlayerPrefs.SetInt("M5up2", 1);
        }
    }
    /// <summary>
    /// M5 tier 3, recorded under "M5up3". It swaps the visible button from entry 1 to entry 2.
    /// </summary>
    public void M5UG3()
    {
        if (coins >= coinsForM5UG3)
        {
            upGradeSound.Play();
            WeaponBehavior.UGRange = 80;
            WeaponBehavior.UGDamage = 37;
            WeaponBehavior.UGFireRate = 0.097f;
            WeaponBehavior.UGAccuracy = 0.035f;
            WeaponBehavior.UGMagazine = 30;
            WeaponBehavior.UGReloadBullets = 30;
            m5UG[1].SetActive(false);
            m5UG[2].SetActive(true);
            m5Animator.SetInteger("M5", 3);
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - coinsForM5UG3);
            m5Upgrade3 = true;
            PlayerPrefs.SetInt("M5up3", 1);
        }
    }
    /// <summary>
    /// M5 tier 4, recorded under "M5up4". It hides the last M5 button.
    /// </summary>
    public void M5UG4()
    {
        if (coins >= coinsForM5UG4)
        {
            upGradeSound.Play();
            WeaponBehavior.UGRange = 100;
            WeaponBehavior.UGDamage = 47;
            WeaponBehavior.UGFireRate = 0.087f;
            WeaponBehavior.UGAccuracy = 0.025f;
            WeaponBehavior.UGMagazine = 35;
            WeaponBehavior.UGReloadBullets = 35;
            m5UG[2].SetActive(false);
            m5Animator.SetInteger("M5", 4);
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - coinsForM5UG4);
            m5Upgrade4 = true;
            PlayerPrefs.SetInt("M5up4", 1);
        }
    }
    /// <summary>
    /// Mp4 tier 2, priced by coinsForM4UG2 and recorded under "Mp4up2".
    /// </summary>
    public void Mp4UG2()
    {
        if (coins >= coinsForM4UG2)
        {
            upGradeSound.Play();
            mp4UG[0].SetActive(false);
            mp4UG[1].SetActive(true);
            mp4UG[2].SetActive(false);
            mp4Animator.SetInteger("Mp4", 2);

            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - coinsForM4UG2);
            WeaponBehavior.UGRange = 60;
            WeaponBehavior.UGDamage = 30;
            WeaponBehavior.UGFireRate = 0.12f;
            WeaponBehavior.UGAccuracy = 0.025f;
            WeaponBehavior.UGMagazine = 34;
            WeaponBehavior.UGReloadBullets = 34;
            mp4Upgrade2 = true;
            PlayerPrefs.SetInt("Mp4up2", 1);
        }
    }
    /// <summary>
    /// Mp4 tier 3, priced by coinsForM4UG3. UpGrade repeats these values for "Mp4up3".
    /// </summary>
    public void Mp4UG3()
    {
        if (coins >= coinsForM4UG3)
        {
            upGradeSound.Play();
            WeaponBehavior.UGRange = 70;
            WeaponBehavior.UGDamage = 35;
            WeaponBehavior.UGFireRate = 0.1f;
            WeaponBehavior.UGAccuracy = 0.02f;
            WeaponBehavior.UGMagazine = 38;
            WeaponBehavior.UGReloadBullets = 38;
            mp4UG[1].SetActive(false);
            mp4UG[2].SetActive(true);
            mp4Animator.SetInteger("Mp4", 3);

            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - coinsForM4UG3);
            mp4Upgrade3 = true;
            PlayerPrefs.SetInt("Mp4up3", 1);
        }
    }
    /// <summary>
    /// Mp4 tier 4, priced by coinsForM4UG4. It hides the last Mp4 button.
    /// </summary>
    public void Mp4UG4()
    {
        if (coins >= coinsForM4UG4)
        {
            upGradeSound.Play();
            WeaponBehavior.UGRange = 100;
            WeaponBehavior.UGDamage = 45;
            WeaponBehavior.UGFireRate = 0.09f;
            WeaponBehavior.UGAccuracy = 0.01f;
            WeaponBehavior.UGMagazine = 40;
            WeaponBehavior.UGReloadBullets = 40;
            mp4UG[2].SetActive(false);
            mp4Animator.SetInteger("Mp4", 4);
            
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - coinsForM4UG4);
            mp4Upgrade4 = true;
            PlayerPrefs.SetInt("Mp4up4", 1);
        }
    }
    /// <summary>
    /// AK47 tier 2, recorded under "Ak47up2". AK47 tier 4 later sets UGRange to 150, the largest
    /// value in this class.
    /// </summary>
    public void Ak47UG2()
    {
        if (coins >= coinsForAk47UG2)
        {
            upGradeSound.Play();
            ak47UG[0].SetActive(false);
            ak47UG[1].SetActive(true);
            ak47UG[2].SetActive(false);
            ak47Animator.SetInteger("Ak47", 2);
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - coinsForAk47UG2);
           
            WeaponBehavior.UGRange = 80;
            WeaponBehavior.UGDamage = 35;
            WeaponBehavior.UGFireRate = 0.101f;
            WeaponBehavior.UGAccuracy = 0.025f;
            WeaponBehavior.UGMagazine = 35;
            WeaponBehavior.UGReloadBullets = 35;

            ak47Upgrade2 = true;
            PlayerPrefs.SetInt("Ak47up2", 1);
        }
    }
    /// <summary>
    /// AK47 tier 3. It swaps the visible button from entry 1 to entry 2.
    /// </summary>
    public void Ak47UG3()
    {
        if (coins >= coinsForAk47UG3)
        {
            upGradeSound.Play();
            WeaponBehavior.UGRange = 100;
            WeaponBehavior.UGDamage = 40;
            WeaponBehavior.UGFireRate = 0.09f;
            WeaponBehavior.UGAccuracy = 0.02f;
            WeaponBehavior.UGMagazine = 40;
            WeaponBehavior.UGReloadBullets = 40;
            ak47UG[1].SetActive(false);
            ak47UG[2].SetActive(true);
            ak47Animator.SetInteger("Ak47", 3);
            
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - coinsForAk47UG3);
            ak47Upgrade3 = true;
            PlayerPrefs.SetInt("Ak47up3", 1);
        }
    }
    /// <summary>
    /// AK47 tier 4. It hides the last AK47 button.
    /// </summary>
    public void Ak47UG4()
    {
        if (coins >= coinsForAk47UG4)
        {
            upGradeSound.Play();
            WeaponBehavior.UGRange = 150;
            WeaponBehavior.UGDamage = 50;
            WeaponBehavior.UGFireRate = 0.08f;
            WeaponBehavior.UGAccuracy = 0.01f;
            WeaponBehavior.UGMagazine = 50;
            WeaponBehavior.UGReloadBullets = 50;
            ak47UG[2].SetActive(false);
            ak47Animator.SetInteger("Ak47", 4);
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - coinsForAk47UG4);
            ak47Upgrade4 = true;
            PlayerPrefs.SetInt("Ak47up4", 1);
        }
    }
    /// <summary>
    /// Runs once in Start to replay every owned tier from prefs, taking weapons in the order M1911,
    /// shotgun, M5, Mp4, AK47 and tiers 2 to 4. For each owned tier it hides that tier's button,
    /// sets the animator and flag, and rewrites WeaponBehavior's statics and weaponCounter. Each
    /// owned tier overwrites the statics, so owning M1911 tier 4 and M5 tier 2 leaves UGRange 60
    /// and weaponCounter 3. It never activates the next tier's button.
    /// </summary>
    void UpGrade()
    {
        if (PlayerPrefs.GetInt("m1911up2") == 1)
        {
            
            m1911UG[0].SetActive(false);
            
            m1911Animator.SetInteger("m1911", 2);
            
                WeaponBehavior.UGRange = 50;
                WeaponBehavior.UGDamage = 30;
                WeaponBehavior.UGFireRate = 0.012f;
                WeaponBehavior.UGAccuracy = 0.045f;
                WeaponBehavior.UGMagazine = 8;
                WeaponBehavior.UGReloadBullets = 8;
                m1911Upgrade2 = true;
                weaponCounter = 1;
        }
        
        if (PlayerPrefs.GetInt("m1911up3") == 1)
        {
            
            m1911UG[1].SetActive(false);
           
            m1911Animator.SetInteger("m1911", 3);
            
                WeaponBehavior.UGRange = 70;
                WeaponBehavior.UGDamage = 50;
                WeaponBehavior.UGFireRate = 0.010f;
                WeaponBehavior.UGAccuracy = 0.030f;
                WeaponBehavior.UGMagazine = 10;
                WeaponBehavior.UGReloadBullets = 10;
                m1911Upgrade3 = true;
            weaponCounter = 1;
        }
        
        // Within each weapon the tier 4 check comes last, so its stats replace tier 3's when both
        // are owned.
        if (PlayerPrefs.GetInt("m1911up4") == 1)
        {
                m1911Animator.SetInteger("m1911", 4);
                m1911UG[2].SetActive(false);
                WeaponBehavior.UGRange = 100;
                WeaponBehavior.UGDamage = 75;
                WeaponBehavior.UGFireRate = 0.009f;
                WeaponBehavior.UGAccuracy = 0.025f;
                WeaponBehavior.UGMagazine = 12;
                WeaponBehavior.UGReloadBullets = 12;
                m1911Upgrade4 = true;
            weaponCounter = 1;
        }
        
        // Shotgun tiers run after the M1911, so any owned shotgun tier replaces the M1911 stats
        // and sets weaponCounter to 2.
        if (PlayerPrefs.GetInt("shootGunup2") == 1)
        {
            shootgunUG[0].SetActive(false);
            
            shootGunAnimator.SetInteger("shootGun", 2);
           
                WeaponBehavior.UGRange = 55;
                WeaponBehavior.UGDamage = 30;
                WeaponBehavior.UGFireRate = 1.8f;
                WeaponBehavior.UGAccuracy = 0.085f;
                WeaponBehavior.UGMagazine = 7;
                WeaponBehavior.UGReloadBullets = 7;
                shootGunUpgrade2 = true;
            weaponCounter = 2;
        }
        
        if (PlayerPrefs.GetInt("shootGunup3") == 1)
        {
            shootgunUG[1].SetActive(false);
            
            shootGunAnimator.SetInteger("shootGun", 3);
           
                WeaponBehavior.UGRange = 75;
                WeaponBehavior.UGDamage = 35;
                WeaponBehavior.UGFireRate = 1.4f;
                WeaponBehavior.UGAccuracy = 0.080f;
                WeaponBehavior.UGMagazine = 9;
                WeaponBehavior.UGReloadBullets = 9;
                shootGunUpgrade3 = true;
            weaponCounter = 2;
        }
        
        if (PlayerPrefs.GetInt("shootGunup4") == 1)
        {
            shootgunUG[2].SetActive(false);
            
            shootGunAnimator.SetInteger("shootGun", 4);
           
                WeaponBehavior.UGRange = 100;
                WeaponBehavior.UGDamage = 40;
                WeaponBehavior.UGFireRate = 1f;
                WeaponBehavior.UGAccuracy = 0.075f;
                WeaponBehavior.UGMagazine = 12;
                WeaponBehavior.UGReloadBullets = 12;
                shootGunUpgrade4 = true;
            weaponCounter = 2;
        }
        
        // M5 tiers run after the shotgun, so any owned M5 tier replaces the earlier stats and sets
        // weaponCounter to 3.
        if (PlayerPrefs.GetInt("M5up2") == 1)
        {

            m5UG[0].SetActive(false);
            
            m5Animator.SetInteger("M5", 2);
            
                WeaponBehavior.UGRange = 60;
                WeaponBehavior.UGDamage = 33;
                WeaponBehavior.UGFireRate = 0.12f;
                WeaponBehavior.UGAccuracy = 0.045f;
                WeaponBehavior.UGMagazine = 25;
                WeaponBehavior.UGReloadBullets = 25;
                m5Upgrade2 = true;
            weaponCounter = 3;
        }
        
        if (PlayerPrefs.GetInt("M5up3") == 1)
        {
            m5UG[1].SetActive(false);
            
            m5Animator.SetInteger("M5", 3);
           
                WeaponBehavior.UGRange = 80;
                WeaponBehavior.UGDamage = 37;
                WeaponBehavior.UGFireRate = 0.097f;
                WeaponBehavior.UGAccuracy = 0.035f;
                WeaponBehavior.UGMagazine = 30;
                WeaponBehavior.UGReloadBullets = 30;
                m5Upgrade3 = true;
            weaponCounter = 3;
        }
        
        if (PlayerPrefs.GetInt("M5up4") == 1)
        {
            m5UG[2].SetActive(false);

            m5Animator.SetInteger("M5", 4);
  
                WeaponBehavior.UGRange = 100;
                WeaponBehavior.UGDamage = 47;
                WeaponBehavior.UGFireRate = 0.087f;
                WeaponBehavior.UGAccuracy = 0.025f;
                WeaponBehavior.UGMagazine = 35;
                WeaponBehavior.UGReloadBullets = 35;
                m5Upgrade4 = true;
            weaponCounter = 3;
        }
        
        // Mp4 tiers run after the M5 and set weaponCounter to 4.
        if (PlayerPrefs.GetInt("Mp4up2") == 1)
        {
            mp4UG[0].SetActive(false);
            
            mp4Animator.SetInteger("Mp4", 2);
            
                WeaponBehavior.UGRange = 60;
                WeaponBehavior.UGDamage = 30;
                WeaponBehavior.UGFireRate = 0.12f;
                WeaponBehavior.UGAccuracy = 0.025f;
                WeaponBehavior.UGMagazine = 34;
                WeaponBehavior.UGReloadBullets = 34;
                mp4Upgrade2 = true;
            weaponCounter = 4;
        }
        
        if (PlayerPrefs.GetInt("Mp4up3") == 1)
        {
            mp4UG[1].SetActive(false);
            
            mp4Animator.SetInteger("Mp4", 3);
           
                WeaponBehavior.UGRange = 70;
                WeaponBehavior.UGDamage = 35;
                WeaponBehavior.UGFireRate = 0.1f;
                WeaponBehavior.UGAccuracy = 0.02f;
                WeaponBehavior.UGMagazine = 38;
                WeaponBehavior.UGReloadBullets = 38;
                mp4Upgrade3 = true;
            weaponCounter = 4;
        }
        
        if (PlayerPrefs.GetInt("Mp4up4") == 1)
        {
            mp4UG[2].SetActive(false);
           
            mp4Animator.SetInteger("Mp4", 4);
           
                WeaponBehavior.UGRange = 100;
                WeaponBehavior.UGDamage = 45;
                WeaponBehavior.UGFireRate = 0.09f;
                WeaponBehavior.UGAccuracy = 0.01f;
                WeaponBehavior.UGMagazine = 40;
                WeaponBehavior.UGReloadBullets = 40;
                mp4Upgrade4 = true;
            weaponCounter = 4;
        }
       
        // AK47 tiers run last, so any owned AK47 tier decides the final statics and sets
        // weaponCounter to 5.
        if (PlayerPrefs.GetInt("Ak47up2") == 1)
        {
            ak47UG[0].SetActive(false);
            
            ak47Animator.SetInteger("Ak47", 2);
           
                WeaponBehavior.UGRange = 80;
                WeaponBehavior.UGDamage = 35;
                WeaponBehavior.UGFireRate = 0.101f;
                WeaponBehavior.UGAccuracy =0.025f;
                WeaponBehavior.UGMagazine = 35;
                WeaponBehavior.UGReloadBullets = 35;
                ak47Upgrade2 = true;
            weaponCounter = 5;
        }
        
        if (PlayerPrefs.GetInt("Ak47up3") == 1)
        {
            ak47UG[1].SetActive(false);
            
            ak47Animator.SetInteger("Ak47", 3);
           
                WeaponBehavior.UGRange = 100;
                WeaponBehavior.UGDamage = 40;
                WeaponBehavior.UGFireRate = 0.09f;
                WeaponBehavior.UGAccuracy = 0.02f;
                WeaponBehavior.UGMagazine = 40;
                WeaponBehavior.UGReloadBullets = 40;
                ak47Upgrade3 = true;
            weaponCounter = 5;
        }
        
        if (PlayerPrefs.GetInt("Ak47up4") == 1)
        {
            ak47UG[2].SetActive(false);
            
            ak47Animator.SetInteger("Ak47", 4);
           
                WeaponBehavior.UGRange = 150;
                WeaponBehavior.UGDamage = 50;
                WeaponBehavior.UGFireRate = 0.08f;
                WeaponBehavior.UGAccuracy = 0.01f;
                WeaponBehavior.UGMagazine = 50;
                WeaponBehavior.UGReloadBullets = 50;
                ak47Upgrade4 = true;
            weaponCounter = 5;
        }
    }

    /// <summary>
    /// Buys the shotgun. It deducts CoinsForShootGun from the stored coins and sets
    /// "buyFalseShootGun" to 1, so Update keeps the buy button hidden and enables the upgrade
    /// buttons from the next frame while the shotgun is shown. weaponCounter 2 selects it at once.
    /// </summary>
    public void ShootGunBuy()
    {
        
        if (coins >= CoinsForShootGun)
        {
            buySound.Play();
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - CoinsForShootGun);
            PlayerPrefs.SetInt("buyFalseShootGun", 1);
            buyBtnShootgun.SetActive(false);
            weaponCounter = 2;
            weaponBought = true;
        }
    }
    /// <summary>
    /// Buys the M5 the same way, marking "buyFalseM5" and setting weaponCounter to 3.
    /// </summary>
    public void M5Buy()
    {
        if (coins >= CoinsForM5)
        {
            buySound.Play();
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - CoinsForM5);
            PlayerPrefs.SetInt("buyFalseM5", 1);
            buyBtnM5.SetActive(false);
            weaponCounter = 3;
            weaponBought = true;
        }
    }
    /// <summary>
    /// Buys the Mp4 the same way, marking "buyFalseMp4" and setting weaponCounter to 4.
    /// </summary>
    public void Mp4Buy()
    {
        if (coins >= CoinsForMp4)
        {
            buySound.Play();
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - CoinsForMp4);
            PlayerPrefs.SetInt("buyFalseMp4", 1);
            buyBtnMp4.SetActive(false);
            weaponCounter = 4;
            weaponBought = true;
        }
    }
    /// <summary>
    /// Buys the AK47 the same way, marking "buyFalseAk47" and setting weaponCounter to 5.
    /// </summary>
    public void Ak47Buy()
    {
        if (coins >= CoinsForAk47)
        {
            buySound.Play();
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins", LevelManager.coins) - CoinsForAk47);
            PlayerPrefs.SetInt("buyFalseAk47", 1);
            buyBtnAk47.SetActive(false);
            weaponCounter = 5;
            weaponBought = true;
        }
    }
    /// <summary>
    /// DeleteAll removes every stored key, including coins, level unlocks, purchases and upgrade
    /// tiers. Start calls this last, after the prefs have been read.
    /// </summary>
    void DeletPlayerPrefs() {
        if (playerprefsDelete)
        {
            PlayerPrefs.DeleteAll();
        }
    }
}
