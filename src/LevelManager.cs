/*
 * Runs one level in a Unity scene. It counts down to completion once the static enemy tally
 * matches the level's target, switches between four UI panels and the menu camera, freezes or
 * restores time, and loads scenes. Awake finds the panels by tag and Start hides them and resets
 * per-level statics. Update then refreshes the HUD each frame and calls Complete or Failed.
 * Paused, Failed and Next share one ad flag, so at most one of their interstitials shows per scene
 * load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// Awake overwrites these by tag lookup, and Start calls SetActive on each with no null check,
    /// so every tag must exist in the scene; player is not looked up and must be assigned in the
    /// inspector.
    /// </summary>
    public GameObject complete, failed, paused, playScreen;

    public Image healthBar;

    public GameObject player, menuCam;

    /// <summary>
    /// Static, so these outlive scene loads; Start zeroes enemyCount and lCoins for each level but
    /// leaves coins untouched.
    /// </summary>
    public static int enemyCount, coins ,lCoins;

    /// <summary>
    /// The countdown starts only while enemyCount equals this exactly.
    /// </summary>
    public int totalEnemies;

    public Text coinText, levelCoins, enemyText;

    /// <summary>
    /// Delay in seconds between the last enemy and completion. Time.deltaTime is zero while
    /// timeScale is 0, so a paused game stops the countdown.
    /// </summary>
    public float cTime;

    public AudioSource failedSound, completeSound, buttonClickSound, backgroundSound;

    /// <summary>
    /// Shared by Paused, Failed and Next, so only the first of them in a scene load shows an
    /// interstitial.
    /// </summary>
    bool ads;
    /// <summary>
    /// Limits WatchVideo to one rewarded ad per scene load.
    /// </summary>
    bool videoAds;

    void Awake()
    {
        complete = GameObject.FindGameObjectWithTag("complete");
        failed = GameObject.FindGameObjectWithTag("failed");
        paused = GameObject.FindGameObjectWithTag("paused");
        playScreen = GameObject.FindGameObjectWithTag("playScreen");
        menuCam = GameObject.FindGameObjectWithTag("menuCam");
    }

    void Start()
    {
        ads = true;
        videoAds = true;
        // timeScale persists across scene loads, and the previous level's Complete, Failed or
        // Paused left it at 0.
        Time.timeScale = 1f;
        lCoins = 0;
        // Clears a failure flag left from the previous level, which Update would otherwise act on
        // in the first frame.
        LevelLoadFade.failedBool = false;
        complete.SetActive(false);
        failed.SetActive(false);
        paused.SetActive(false);
        menuCam.SetActive(false);
        // At 60 frames per second, deltaTime is about 0.0167, so 2.2 seconds is about 132 frames
        // after the last enemy.
        cTime = 2.2f;
        enemyCount = 0;
        PlayerPrefs.GetInt("coins", coins);
        // All four sources take the same static volume from MenuManager.
        failedSound.volume = MenuManager.slidervalue;
        completeSound.volume = MenuManager.slidervalue;
        buttonClickSound.volume = MenuManager.slidervalue;
        backgroundSound.volume = MenuManager.slidervalue;
    }

    void Update()
    {
        // Image.fillAmount is clamped to 0..1, so playerHealth is shown as a fraction of full
        // health.
        healthBar.fillAmount = FPSPlayer.playerHealth;

        Debug.Log(enemyCount);

        // Reads the saved total every frame; the static coins is used only when the key is
        // missing.
        coinText.text = PlayerPrefs.GetInt("coins",coins).ToString();
        levelCoins.text = LevelManager.lCoins.ToString();
        enemyText.text = enemyCount.ToString();

        if(enemyCount == totalEnemies)
        {
            cTime -= Time.deltaTime;
        }

        // Complete freezes time, so it runs once.
        if(cTime <= 0 && Time.timeScale > 0)
        {
            Complete();
        }

        // The flag is set outside this class. Update keeps running while timeScale is 0, so the
        // check still happens in a paused or ended state. Clearing it fails the level once.
        if(LevelLoadFade.failedBool)
        {
            LevelLoadFade.failedBool = false;
            Failed();
        }
    }

    /// <summary>
    /// Only the first call per scene load shows the rewarded ad; later calls do nothing.
    /// </summary>
    public void WatchVideo()
    {
        if(videoAds)
        {
            AdManager.instance.ShowRewardedAd_Admob_Unity();
            videoAds = false;
        }
        
    }

    /// <summary>
    /// Hides the gameplay screen and player, shows the complete panel with the menu camera, then
    /// records the level as finished.
    /// </summary>
    public void Complete()
    {
        completeSound.Play();
        Time.timeScale = 0f;
        playScreen.SetActive(false);
        complete.SetActive(true);
        failed.SetActive(false);
        paused.SetActive(false);
        player.SetActive(false);
        menuCam.SetActive(true);
        UnlockHandle();
    }

    /// <summary>
    /// Resume undoes each of these steps, restoring time, the play screen, the player and the
    /// gameplay camera.
    /// </summary>
    public void Paused()
    {
        if (ads == true)
        {
            AdManager.instance.ShowInterstitialAd();
            ads = false;
        }

        buttonClickSound.Play();
        Time.timeScale = 0f;
        playScreen.SetActive(false);
        complete.SetActive(false);
        failed.SetActive(false);
        paused.SetActive(true);
        player.SetActive(false);
        menuCam.SetActive(true);
    }

    public void Failed()
    {
        if (ads == true)
        {
            AdManager.instance.ShowUnityAd_InterstitialAd();
            ads = false;
        }
        failedSound.Play();
        Time.timeScale = 0f;
        playScreen.SetActive(false);
        complete.SetActive(false);
        failed.SetActive(true);
        paused.SetActive(false);
        player.SetActive(false);
        menuCam.SetActive(true);

    }

    public void Resume()
    {
        buttonClickSound.Play();
        Time.timeScale = 1f;
        playScreen.SetActive(true);
        complete.SetActive(false);
        failed.SetActive(false);
        paused.SetActive(false);
        player.SetActive(true);
        menuCam.SetActive(false);
    }

    /// <summary>
    /// Reloading runs Awake and Start on a new instance, which resets the ad flags, cTime and the
    /// per-level statics.
    /// </summary>
    public void Restart()
    {
        buttonClickSound.Play();
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void Next()
    {
        if (ads == true)
        {
            AdManager.instance.ShowInterstitialAd_UnityAd();
            ads = false;
        }
        buttonClickSound.Play();
        // Loads the next scene in build order.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex+1);
    }

    public void Menu()
    {
        buttonClickSound.Play();
        // Build index 0 is the first scene in the build settings.
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Writes key "L" plus the current build index, for indices 1 to 25: finishing build index 3
    /// sets L3 to 1. Any other index writes nothing.
    /// </summary>
    void UnlockHandle()
    {
        if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            PlayerPrefs.SetInt("L1", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 2)
        {
            PlayerPrefs.SetInt("L2", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 3)
        {
            PlayerPrefs.SetInt("L3", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 4)
        {
            PlayerPrefs.SetInt("L4", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 5)
        {
            PlayerPrefs.SetInt("L5", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 6)
        {
            PlayerPrefs.SetInt("L6", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 7)
        {
            PlayerPrefs.SetInt("L7", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 8)
        {
            PlayerPrefs.SetInt("L8", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 9)
        {
            PlayerPrefs.SetInt("L9", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 10)
        {
            PlayerPrefs.SetInt("L10", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 11)
        {
            PlayerPrefs.SetInt("L11", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 12)
        {
            PlayerPrefs.SetInt("L12", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 13)
        {
            PlayerPrefs.SetInt("L13", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 14)
        {
            PlayerPrefs.SetInt("L14", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 15)
        {
            PlayerPrefs.SetInt("L15", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 16)
        {
            PlayerPrefs.SetInt("L16", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 17)
        {
            PlayerPrefs.SetInt("L17", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 18)
        {
            PlayerPrefs.SetInt("L18", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 19)
        {
            PlayerPrefs.SetInt("L19", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 20)
        {
            PlayerPrefs.SetInt("L20", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 21)
        {
            PlayerPrefs.SetInt("L21", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 22)
        {
            PlayerPrefs.SetInt("L22", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 23)
        {
            PlayerPrefs.SetInt("L23", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 24)
        {
            PlayerPrefs.SetInt("L24", 1);
        }
        if (SceneManager.GetActiveScene().buildIndex == 25)
        {
            PlayerPrefs.SetInt("L25", 1);
        }
    }
}
