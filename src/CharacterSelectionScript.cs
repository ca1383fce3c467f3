/*
 * Runs a character-selection screen. Each pick method stores a number from 1 to 4 in the static
 * character field and then loads FirstScene. Unlocks are bought through Billing.Store.Buy and
 * saved as the PlayerPrefs ints "all", "dog", "cat" and "bird", set to 1. Start and back read
 * those keys to restore which lock buttons are hidden and which character buttons are
 * interactable. characterLock opens the buy panel and freezes the other controls until back or a
 * successful purchase closes it again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class CharacterSelectionScript : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null until Start has run on an instance.
    /// </summary>
    public static CharacterSelectionScript Instance;
    /// <summary>
    /// Static, so the choice survives the scene load into FirstScene: 1 boy, 2 dog, 3 cat, 4
    /// sparrow, and 0 before any pick.
    /// </summary>
    public static int character;

    public GameObject buyPanel;

    public Button backButton;

    public Button boyCharacter;
    public Button dogCharacter;
    public Button catCharacter;
    public Button birdCharacter;

    public Button dogLock;
    public Button catLock;
    public Button birdLock;
    public void boy()
    {
        character = 1;

        SceneManager.LoadScene("FirstScene");

    }
    public void dog()
    {
        character = 2;

        SceneManager.LoadScene("FirstScene");

    }
    public void cat()
    {
        character = 3;

        SceneManager.LoadScene("FirstScene");

    }
    public void sparrow()
    {
        character = 4;

        SceneManager.LoadScene("FirstScene");

    }




    /// <summary>
    /// Shows an interstitial only if one is already cached at the default location; otherwise it
    /// just requests caching, so nothing appears on that call.
    /// </summary>
    public void showCBInterstitial()
    {
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
        {


            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);


        }
        else
        {


            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);

        }
    }
    public void play()
	{
		SceneManager.LoadScene ("CharacterSelection");		
	}
    /// <summary>
    /// The two-second wait comes after the ad request, and the coroutine does nothing after it.
    /// </summary>
    IEnumerator ShowInterstitialAndWait()
    {

        showCBInterstitial();
        yield return new WaitForSeconds(2);
    }
    public void BacktoMain()
    {
       
        // StartCoroutine runs ShowInterstitialAndWait up to its first yield straight away, so the
        // interstitial is requested before the scene load below.
        StartCoroutine(ShowInterstitialAndWait());
        SceneManager.LoadScene("MainScene");
    }



    /// <summary>
    /// Opens the buy panel and disables the back, boy and lock buttons so that only the panel's own
    /// controls respond; back undoes this.
    /// </summary>
    public void characterLock()
    {
        buyPanel.SetActive(true);
        backButton.interactable = false;

        boyCharacter.interactable = false;

        dogLock.interactable = false;
        catLock.interactable = false;
        birdLock.interactable = false;

    }
    /// <summary>
    /// Buy's bool result gates both the saved flag and the UI change; on false nothing is stored
    /// and the panel stays open.
    /// </summary>
    public void allCharacterUnlock()
    {
        if (Billing.Store.Buy("all"))
        {
            PlayerPrefs.SetInt("all", 1);
            allCharacterUnlocked();
        }
    }
    public void dogCharacterUnlock()
    {
        if (Billing.Store.Buy("dog"))
        {
            PlayerPrefs.SetInt("dog", 1);
            dogCharacterUnlocked();
        }
    }
    public void catCharacterUnlock()
    {
        if (Billing.Store.Buy("cat"))
        {
            PlayerPrefs.SetInt("cat", 1);
            catCharacterUnlocked();
        }
    }
    public void birdCharacterUnlock()
    {
        if (Billing.Store.Buy("bird"))
        {
            PlayerPrefs.SetInt("bird", 1);
            birdCharacterUnlocked();
        }
    }
    /// <summary>
    /// Re-enables every lock button first, then re-applies saved unlocks, which hide the lock
    /// buttons of owned characters again. GetInt returns 0 for a missing key, so characters never
    /// bought stay locked.
    /// </summary>
    public void back()
    {
        buyPanel.SetActive(false);
        backButton.interactable = true;

        boyCharacter.interactable = true;

        dogLock.interactable = true;
        catLock.interactable = true;
        birdLock.interactable = true;
        if (PlayerPrefs.GetInt("all") == 1)
        {
            allCharacterUnlocked();
        }

        if (PlayerPrefs.GetInt("dog") == 1)
        {
            dogCharacterUnlocked();
        }
        if (PlayerPrefs.GetInt("cat") == 1)
        {
            catCharacterUnlocked();
        }
        if (PlayerPrefs.GetInt("bird") == 1)
        {
            birdCharacterUnlocked();
        }


    }
    /// <summary>
    /// Closes the panel, enables all four character buttons and hides all three lock buttons.
    /// </summary>
    public void allCharacterUnlocked()
    {
        buyPanel.SetActive(false);
        backButton.interactable = true;

        boyCharacter.interactable = true;

        dogCharacter.interactable = true;
        catCharacter.interactable = true;
        birdCharacter.interactable = true;

        dogLock.gameObject.SetActive(false);
        catLock.gameObject.SetActive(false);
        birdLock.gameObject.SetActive(false);




    }
    /// <summary>
    /// Unlocks only the dog; the cat and bird locks are made interactable again so they can still
    /// be bought, and their character buttons are left as they were.
    /// </summary>
    public void dogCharacterUnlocked()
    {
        buyPanel.SetActive(false);
        backButton.interactable = true;

        boyCharacter.interactable = true;

        dogCharacter.interactable = true;

        dogLock.gameObject.SetActive(false);
        catLock.interactable = true;
        birdLock.interactable = true;




    }
    public void catCharacterUnlocked()
    {
        buyPanel.SetActive(false);
        backButton.interactable = true;

        boyCharacter.interactable = true;

        catCharacter.interactable = true;

        dogLock.interactable = true;
        catLock.gameObject.SetActive(false);
        birdLock.interactable = true;




    }
    public void birdCharacterUnlocked()
    {
        buyPanel.SetActive(false);
        backButton.interactable = true;

        boyCharacter.interactable = true;

        birdCharacter.interactable = true;

        dogLock.interactable = true;
        catLock.interactable = true;
        birdLock.gameObject.SetActive(false);




    }
    void Start () {
        Instance = this;
        // Pre-caches an interstitial so a later showCBInterstitial call can find one to show.
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);

        // Same restore as in back, but the panel is not touched. If "all" and a single key are
        // both 1, the later block just repeats settings already applied.
        if (PlayerPrefs.GetInt("all") == 1)
        {
            dogLock.gameObject.SetActive(false);
            catLock.gameObject.SetActive(false);
            birdLock.gameObject.SetActive(false);
            dogCharacter.interactable = true;
            catCharacter.interactable = true;
            birdCharacter.interactable = true;
        }

        if (PlayerPrefs.GetInt("dog") == 1)
        {
            dogLock.gameObject.SetActive(false);

            dogCharacter.interactable = true;



        }
        if (PlayerPrefs.GetInt("cat") == 1)
        {

            catLock.gameObject.SetActive(false);

            catCharacter.interactable = true;



        }
        if (PlayerPrefs.GetInt("bird") == 1)
        {

            birdLock.gameObject.SetActive(false);

            birdCharacter.interactable = true;



        }


    }

    // Update is called once per frame
    void Update () {
		
	}
}
