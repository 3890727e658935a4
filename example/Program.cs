// Does the engine's part: builds the scene, sends Awake, then runs a frame a line.
using System;
using System.Linq;
using static System.Reflection.BindingFlags;
using UnityEngine;
using UnityEngine.SceneManagement;

SceneManager.LoadSceneAsync("Level1");
PauseMenuManager menu = new() { PauseMenu = new() };
menu.PauseMenu.SetActive(false);
menu.disableOnPause.AddRange(Enumerable.Range(0, 5).Select(i => new GameObject()));
// Index 4 is the note
menu.disableOnPause[4].SetActive(args.Contains("note"));
new GameManager().SendMessage("Awake");
menu.SendMessage("Awake");

string line;
while((line = Console.ReadLine()) != null)
{
    // The first word is the button pressed; a menu method it names is clicked
    string[] words = line.Split(' ');
    Time.time += .02f * Time.timeScale;
    Input.pressed = words[0];
    if(typeof(PauseMenuManager).GetMethod(words[0], Public | Instance | DeclaredOnly) != null)
    {
        menu.SendMessage(words[0], words.Length < 2 ? null : bool.TryParse(words[1], out bool flag) ? flag : words[1]);
    }
    menu.SendMessage("Update");
    Console.WriteLine($"paused {menu.IsPaused}, time scale {Time.timeScale}, {SceneManager.GetActiveScene().name}");
}
