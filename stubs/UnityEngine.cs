// Stands in for the Unity engine: only what the scripts call.
using System.Collections;
using static System.Reflection.BindingFlags;
using System.Text.Json;

namespace UnityEngine
{
    public class GameObject { public bool activeInHierarchy = true; public void SetActive(bool value) => activeInHierarchy = value; }

    public class MonoBehaviour
    {
        // Runs to the end at once
        public void StartCoroutine(IEnumerator routine) { while(routine.MoveNext()) { } }

        // Calls a method by name, private ones too
        public void SendMessage(string methodName, object value = null) => GetType().GetMethod(methodName, Instance | Public | NonPublic).Invoke(this, value == null ? null : [value]);
    }

    // Set by the host each frame
    public static class Time { public static float time, timeScale = 1; }
    public static class Input { public static string pressed; public static bool GetButtonDown(string name) => name == pressed; }
    public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }
    public enum CursorLockMode { None }
    public static class Cursor { public static CursorLockMode lockState; public static bool visible; }
    public static class Application { public static string persistentDataPath = System.IO.Path.GetTempPath()[..^1]; }
    public static class JsonUtility { public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), new JsonSerializerOptions { IncludeFields = true }); }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }
    public static class SceneManager
    {
        static Scene active;
        public static Scene GetActiveScene() => active;
        /// <summary>
        /// Unlike Unity, which loads over later frames and returns an AsyncOperation, this stub
        /// makes the named scene active at once and returns a bare object.
        /// </summary>
        public static object LoadSceneAsync(string name) { active.name = name; return new(); }
    }
}

namespace TMPro { }
