/*
 * Drives CharacterSelectionScript through CharacterSelectionScene by clicking buttons by name,
 * then checks the clickable list, saved values, the chosen character number and the loaded scene.
 * Saved prefs, the ad cache, the loaded scene, the static character and the billing answer are all
 * static and outlast a test. The constructor therefore resets each of them, and parallel runs are
 * turned off. Saved keys and answersPaid are set before a scene is built, because Start runs
 * inside its constructor.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CharacterSelectionTests
{
    /// <summary>
    /// These lists follow the order of the scene's button array, not unlock order. A locked
    /// character shows its lock button and an unlocked one its character button.
    /// </summary>
    const string AllLocked = "backButton boyCharacter dogLock catLock birdLock play";
    const string DogUnlocked = "backButton boyCharacter dogCharacter catLock birdLock play";
    const string AllUnlocked = "backButton boyCharacter dogCharacter catCharacter birdCharacter play";

    public CharacterSelectionTests()
    {
        PlayerPrefs.DeleteAll();
        // Showing is the only way to remove a cached interstitial, so this empties the cache that
        // an earlier test's Start filled.
        if (Chartboost.hasInterstitial(CBLocation.Default)) Chartboost.showInterstitial(CBLocation.Default);
        SceneManager.loadedScene = null;
        CharacterSelectionScript.character = 0;
        Billing.Store.answersPaid = false;
    }

    [Theory]
    [InlineData("boyCharacter", 1)]
    [InlineData("dogCharacter", 2)]
    [InlineData("catCharacter", 3)]
    [InlineData("birdCharacter", 4)]
    public void PickingACharacterStoresItsNumberAndLoadsFirstScene(string button, int number)
    {
        // Without "all", the dog, cat and bird buttons would take no click and the character would
        // stay 0.
        PlayerPrefs.SetInt("all", 1);
        new CharacterSelectionScene().Click(button);
        Assert.Equal(number, CharacterSelectionScript.character);
        Assert.Equal("FirstScene", SceneManager.loadedScene);
    }

    [Fact]
    public void PlayLoadsCharacterSelection()
    {
        new CharacterSelectionScene().Click("play");
        Assert.Equal("CharacterSelection", SceneManager.loadedScene);
    }

    [Fact]
    public void BacktoMainShowsTheAdCachedAtStartThenCachesOneWhenNoneIsCached()
    {
        // The test expects constructing the scene, through Start, to cache an ad.
        var scene = new CharacterSelectionScene();
        Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
        scene.Click("backButton");
        Assert.False(Chartboost.hasInterstitial(CBLocation.Default));
        Assert.Equal("MainScene", SceneManager.loadedScene);
        // Nothing is cached at this point, so the second back is expected to cache one instead of
        // showing one.
        scene.Click("backButton");
        Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
    }

    [Fact]
    public void StartUnlocksWhatWasSavedAndSetsInstance()
    {
        PlayerPrefs.SetInt("cat", 1);
        // Only "cat" is saved, so catCharacter replaces catLock while dogLock and birdLock stay.
        // It is listed before dogLock because the array puts all character buttons first.
        Assert.Equal("backButton boyCharacter catCharacter dogLock birdLock play", new CharacterSelectionScene().Clickable());
        PlayerPrefs.SetInt("all", 1);
        var scene = new CharacterSelectionScene();
        Assert.Equal(AllUnlocked, scene.Clickable());
        Assert.Same(scene.screen, CharacterSelectionScript.Instance);
    }

    [Fact]
    public void LockOpensTheBuyPanelAndBackClosesItApplyingSavedUnlocks()
    {
        var scene = new CharacterSelectionScene();
        scene.Click("dogLock");
        // With the panel open, backButton and every character and lock button are expected to take
        // no click; play stays because it is not on the panel.
        Assert.Equal("buyAll buyDog buyCat buyBird buyBack play", scene.Clickable());
        // The key is saved while the panel is open, so buyBack is expected to apply it when
        // closing.
        PlayerPrefs.SetInt("dog", 1);
        scene.Click("buyBack");
        Assert.Equal(DogUnlocked, scene.Clickable());
    }

    [Fact]
    public void AnUnpaidBuyLeavesAllLockedAndSavesNothing()
    {
        var scene = new CharacterSelectionScene();
        scene.Click("dogLock");
        scene.Click("buyAll");
        Assert.Equal(0, PlayerPrefs.GetInt("all"));
        scene.Click("buyBack");
        Assert.Equal(AllLocked, scene.Clickable());
    }

    [Fact]
    public void APaidBuyOfTheDogUnlocksItAloneAndKeepsIt()
    {
        Billing.Store.answersPaid = true;
        var scene = new CharacterSelectionScene();
        scene.Click("dogLock");
        scene.Click("buyDog");
        Assert.Equal(DogUnlocked, scene.Clickable());
        // A fresh scene shows the same list, which proves the paid buy was saved and not only
        // applied to the open scene.
        Assert.Equal(DogUnlocked, new CharacterSelectionScene().Clickable());
    }

    [Fact]
    public void APaidBuyOfAllUnlocksAllThree()
    {
        Billing.Store.answersPaid = true;
        var scene = new CharacterSelectionScene();
        scene.Click("catLock");
        // The panel here is opened from catLock, yet buyAll is expected to unlock dog and bird as
        // well.
        scene.Click("buyAll");
        Assert.Equal(AllUnlocked, scene.Clickable());
    }
}
