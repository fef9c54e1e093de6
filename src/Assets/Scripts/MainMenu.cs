/*
 * Main menu actions: a restart prompt that can be shown and hidden, a restart that zeroes saved
 * progress and infinitum before fading to the intro, and quit.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public GameObject restart;

    public void PromptRestart()
    {
        restart.SetActive(true);
    }
    
    public void DontRestart()
    {
        restart.SetActive(false);

    }

    public void RestartGame()
    {
        SaveSystem.SetInt("progress", 0);
        SaveSystem.SetInt("infinitum", 0);

        Initiate.Fade("_Intro Screen", Color.black, 1f);
    }

    public void ExitGame()
    {
        Application.Quit();
    }

}
