// Plays Unity's part for the CharacterSelection scene: makes the objects that the scene hands the
// script, calls Start as Unity does, then clicks the buttons named on the command line.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CharacterSelectionScene
{
    /// <summary>
    /// Builds one scene, then clicks each argument in order. Every click prints a state line, so
    /// the output traces each step, and an unknown name prints "no button" without stopping the
    /// run.
    /// </summary>
    public static void Main(string[] args)
    {
        var scene = new CharacterSelectionScene();
        foreach (var name in args) scene.Click(name);
    }

    /// <summary>
    /// onPanel marks the buttons that sit on the buy panel. These take a click only while that
    /// panel is active, whatever their own state.
    /// </summary>
    record Entry(string name, Button button, Action onClick, bool onPanel = false);

    public readonly CharacterSelectionScript screen = new CharacterSelectionScript();
    readonly Entry[] buttons;

    public CharacterSelectionScene()
    {
        var s = screen;
        // The panel starts inactive, so the five onPanel entries take no click until a handler
        // activates it.
        s.buyPanel = new GameObject();
        s.buyPanel.SetActive(false);
        s.backButton = new Button();
        s.boyCharacter = new Button();
        // Dog, cat and bird start non-interactable, so a character's own button takes no click
        // unless Start or a later handler changes it.
        s.dogCharacter = new Button { interactable = false };
        s.catCharacter = new Button { interactable = false };
        s.birdCharacter = new Button { interactable = false };
        s.dogLock = new Button();
        s.catLock = new Button();
        s.birdLock = new Button();
        // Each button with the handler that its OnClick calls in the scene.
        buttons = new Entry[]
        {
            new("backButton", s.backButton, s.BacktoMain),
            new("boyCharacter", s.boyCharacter, s.boy),
            new("dogCharacter", s.dogCharacter, s.dog),
            new("catCharacter", s.catCharacter, s.cat),
            new("birdCharacter", s.birdCharacter, s.sparrow),
            new("dogLock", s.dogLock, s.characterLock),
            new("catLock", s.catLock, s.characterLock),
            new("birdLock", s.birdLock, s.characterLock),
            new("buyAll", new Button(), s.allCharacterUnlock, true),
            new("buyDog", new Button(), s.dogCharacterUnlock, true),
            new("buyCat", new Button(), s.catCharacterUnlock, true),
            new("buyBird", new Button(), s.birdCharacterUnlock, true),
            new("buyBack", new Button(), s.back, true),
            new("play", new Button(), s.play),
        };
        // Start is looked up as a non-public instance method and invoked only after every field
        // above is set, as Unity does once the scene's references are assigned. If Start were
        // public or renamed, GetMethod would return null and Invoke would throw.
        typeof(CharacterSelectionScript).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(s, null);
    }

    /// <summary>
    /// All three checks must hold. For example, buyDog is interactable and its object is active,
    /// but with the panel closed it still takes no click.
    /// </summary>
    bool TakesClick(Entry b) => b.button.interactable && b.button.gameObject.activeSelf && (!b.onPanel || screen.buyPanel.activeSelf);

    /// <summary>The names of the buttons that take a click now, in the scene's order.</summary>
    public string Clickable() => string.Join(" ", buttons.Where(TakesClick).Select(b => b.name));

    public void Click(string name)
    {
        // Entry is a record class, so an unknown name yields null here rather than a default
        // entry.
        var b = buttons.FirstOrDefault(b => b.name == name);
        if (b == null) { Console.WriteLine(name + ": no button"); return; }
        if (TakesClick(b)) b.onClick();
        else Console.WriteLine(name + ": takes no click");
        // A null loadedScene means LoadScene has not run since the last reset, so the line reports
        // this scene.
        Console.WriteLine($"{name}: scene {SceneManager.loadedScene ?? "CharacterSelection"}, character {CharacterSelectionScript.character}, " +
            $"buy panel {(screen.buyPanel.activeSelf ? "open" : "closed")}, clickable: {Clickable()}");
    }
}
