using UnityEngine;
using TMPro;
using System.Collections.Generic;

public class PauseMenuManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the instance that wakes last wins.
    /// </summary>
    public static PauseMenuManager pauseMenuManager;
    float PauseDelay;
    public GameObject PauseMenu;
    // Game Objects to Disable on Pause
    public List<GameObject> disableOnPause = new List<GameObject>();
    // Check Pause State;
    bool noteOpen;
    public bool IsPaused = false;

    void Awake()
    {
        pauseMenuManager = this;
        PauseDelay = Time.time;
    } // End Awake()

    // Function to Pause Game
    public void Pause()
    {
        // The list needs at least five entries, because index 4 is treated as the note.
        PauseMenu.SetActive(true);

        // Check if a note is open when pausing
        if(disableOnPause[4].activeInHierarchy == true)
        {
            noteOpen = true;
            Debug.Log("Paused While Note is Open");
        }
        
        // Read the note state before this loop disables everything, or index 4 would always look
        // inactive.
        for(int i =0; i < disableOnPause.Count; i++)
        {
            disableOnPause[i].SetActive(false);
        }

        Debug.Log("Player has paused the game");
        IsPaused = true;
        Time.timeScale = 0;
    } // End Pause()



    // Function to Unpause Game
    public void UnPause()
    {
        Time.timeScale = 1;
        IsPaused = false;
        PauseMenu.SetActive(false);

        // Set Back to active state when unpausing
        if(noteOpen == false)
        {
            for(int i =0; i < disableOnPause.Count; i++)
            {
                disableOnPause[i].SetActive(true);
            }
        
            // The loop above also reactivates index 4, so it is switched back off when no note was
            // open.
            disableOnPause[4].SetActive(false);
        } else
        {
            Debug.Log("UnPaused While Note is Open");
            disableOnPause[4].SetActive(true);
            // Time stays frozen while the note remains open after the menu closes.
            Time.timeScale = 0;
        }
        // Cleared so the next pause reads the note state again.
        noteOpen = false;
        Debug.Log("Player has unpaused the game");
    } // End UnPause()

    // Open Main Menu
    public void MainMenu()
    {
        // Time.timeScale is global and Pause sets it to 0, so it is restored before leaving.
        Time.timeScale = 1;
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
        StartCoroutine(GameManager.control.GoToScene("MainMenu"));

    } // End MainMenu()

    void Update()
    {
        // Pause or UnPause when 'Esc' is Pressed
        if ((IsPaused == false) && Input.GetButtonDown("Cancel") && Time.time > PauseDelay + .01)
        {
            PauseDelay = Time.time; // Record Time of Pause
            // Pause
            Pause();
        } 
        else if((IsPaused == true) && Input.GetButtonDown("Cancel"))
        {
            PauseDelay = Time.time; // Record Time of Pause
            // UnPause
            UnPause();
        }
    } // End Update()

    // Function to save game
    public void Save(bool json)
    {
        Debug.Log("Started save from Pause Menu.");

        GameManager.control.Save(json);

        // Close Pause Menu
        UnPause();
    } // End Save()

    public void GoToScene(string scene)
    {
        Time.timeScale = 1;
        StartCoroutine(GameManager.control.GoToScene(scene));
    } // End GoToScene()
} // End Class
