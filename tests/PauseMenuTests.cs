/*
 * Runs the example program on piped input lines and checks the pause menu, the time scale, the
 * save files and the active scene. Each test feeds lines through Console input and invokes the
 * entry point, which runs one frame for each line until input ends. The test then reads the
 * resulting state back through static fields.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PauseMenuTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test saves into a fresh temp folder.
    /// </summary>
    string path = Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;

    // Runs the example, a frame a line; gives its menu
    static PauseMenuManager Run(string lines, params string[] args)
    {
        // Time.timeScale is static and would carry over from a previous run, so it is reset first.
        Time.timeScale = 1;
        Console.SetIn(new StringReader(lines));
        typeof(GameManager).Assembly.EntryPoint.Invoke(null, [args]);
        return PauseMenuManager.pauseMenuManager;
    }

    // Paused, menu shown, 1 for each listed object shown, time scale
    static object State(PauseMenuManager menu) => (menu.IsPaused, menu.PauseMenu.activeInHierarchy, string.Concat(menu.disableOnPause.Select(o => o.activeInHierarchy ? 1 : 0)), Time.timeScale);

    [Fact]
    public void EscPausesAndUnpauses()
    {
        PauseMenuManager menu = Run("Cancel");
        // After one Cancel frame the game is paused, the menu is shown, all five objects are
        // hidden and the time scale is 0.
        Assert.Equal((true, true, "00000", 0f), State(menu));
        menu.SendMessage("Update");
        // The note at index 4 stays hidden because it was off before pausing.
        Assert.Equal((false, false, "11110", 1f), State(menu));
        // Esc again within .01 s is ignored
        menu.SendMessage("Update");
        Assert.False(menu.IsPaused);
    }

    [Fact]
    public void NoteOpenAtPauseStaysOpen()
    {
        // The game ends unpaused, but only the note is shown and the time scale remains 0.
        Assert.Equal((false, false, "00001", 0f), State(Run("Cancel\nCancel", "note")));
    }

    [Fact]
    public void SaveWritesAndUnpauses()
    {
        // The word "true" parses to a bool argument.
        Assert.False(Run("Cancel\nSave true\nSave false").IsPaused);
        Assert.Equal("{\"scene\":\"Level1\"}", File.ReadAllText(path + "/save.json"));
        Assert.Equal("Level1", new BinaryReader(File.OpenRead(path + "/save.dat")).ReadString());
    }

    [Fact]
    public void ScenesLoadByName()
    {
        // "Level2" fails bool.TryParse, so it is passed as a string.
        Run("Cancel\nGoToScene Level2");
        Assert.Equal(("Level2", 1f), (SceneManager.GetActiveScene().name, Time.timeScale));
        // A line with no second word sends a null argument.
        Run("Cancel\nMainMenu");
        Assert.Equal(("MainMenu", 1f, true), (SceneManager.GetActiveScene().name, Time.timeScale, Cursor.visible));
    }
}
