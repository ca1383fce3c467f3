// Stand-in for the Unity engine, which cannot be had here: only the members that the screen, its
// example and its tests call. Its state is static, as Unity's is, and lasts for the whole run.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        // Runs the routine up to its first yield at once; no frames follow to run the rest.
        public void StartCoroutine(IEnumerator routine) => routine.MoveNext();
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds) { }
    }

    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;
        public void SetActive(bool value) => activeSelf = value;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) => values.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }
}

namespace UnityEngine.UI
{
    public class Button
    {
        public bool interactable = true;
        public GameObject gameObject = new GameObject();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;

        public static void LoadScene(string sceneName)
        {
            loadedScene = sceneName;
            Console.WriteLine("LoadScene " + sceneName);
        }
    }
}
