/*
 * Pause menu: PromptExit shows exitMenu, freezes time and clears the controller's field flag,
 * Continue reverses all three, and Exit quits the application.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour
{
    public GameObject exitMenu;
    GameObject player;
    CharaController taeController;
    private void Awake()
    {
        player = GameObject.FindWithTag("Player");
        // Without a Player, taeController stays null.
        if (player != null)
        {
            taeController = player.GetComponent<CharaController>();
        }
    }
    public void PromptExit()
    {
        exitMenu.SetActive(true);
        Time.timeScale = 0f;
        taeController.field = false;
    }
    public void Continue()
    {
        exitMenu.SetActive(false);
        Time.timeScale = 1f;
        taeController.field = true;
    }
    public void Exit()
    {
        Application.Quit();
    }
}
