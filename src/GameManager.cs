/*
 * Keeps a static reference to the instance most recently sent Awake and saves the active scene's
 * name to a file under persistentDataPath. Save writes JSON or a binary string, and GoToScene
 * yields a scene load as a coroutine step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.IO;

[System.Serializable]
public class SaveData
{
    public string scene;
} // End Class

public class GameManager : MonoBehaviour
{
    public static GameManager control;

    void Awake()
    {
        // Until Awake runs, control stays null.
        control = this;
    } // End Awake()

    // Save the active scene as JSON or binary
    public void Save(bool json)
    {
        SaveData data = new() { scene = SceneManager.GetActiveScene().name };
        // For example, json true gives persistentDataPath followed by "/save.json".
        string path = Application.persistentDataPath + (json ? "/save.json" : "/save.dat");
        if(json)
        {
            File.WriteAllText(path, JsonUtility.ToJson(data));
        } else
        {
            using BinaryWriter writer = new(File.Create(path));
            // This writes a length-prefixed string, which BinaryReader.ReadString reads back.
            writer.Write(data.scene);
        }
        Debug.Log("Saved " + data.scene + " to " + path);
    } // End Save()

    public IEnumerator GoToScene(string scene)
    {
        yield return SceneManager.LoadSceneAsync(scene);
    } // End GoToScene()
} // End Class
