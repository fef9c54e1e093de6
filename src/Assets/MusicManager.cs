/*
 * Keeps one scene-wide music player that starts the field theme on Start unless differentUse is
 * set, and swaps to a tagged battle theme while a battle runs. EnterBattle and EndBattle must be
 * paired, because EndBattle reuses the firstLevel result and the battleTheme found by the last
 * EnterBattle.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MusicManager : MonoBehaviour
{
    public AudioSource fieldTheme;
    AudioSource battleTheme;

    public static MusicManager instance;
    bool firstLevel;

    public bool differentUse;

    private void Awake() 
    { 
        // A later copy removes itself, leaving the first one as instance.
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
            return;
        }


    }
    // Start is called before the first frame update
    void Start() 
    {
        if (!differentUse)
        {
            fieldTheme.Play();

        }
    }

    public void EnterBattle()
    {
        if(SceneManager.GetActiveScene().name == "CH1-a")
        {
            firstLevel = true;
        }
        else
        {
            firstLevel = false;
        }

        if(!firstLevel)
        {
            fieldTheme.Pause();
            battleTheme = GameObject.FindWithTag("BT").GetComponent<AudioSource>();
            battleTheme.Play();

        }
    }

    public void EndBattle()
    {
        if(!firstLevel)
        {
            battleTheme.Stop();
            fieldTheme.UnPause();
        }
    }
}
