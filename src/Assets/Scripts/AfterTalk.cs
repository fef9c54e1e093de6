/*
 * Ends a dialogue. Start locks the player and hides the protect ring. The other methods run as the
 * talk finishes: they hide the dialogue box and give control back, and some also clear the talking
 * flag, restore the camera focus, call Initiate.Fade or show a timed illustration. All of them use
 * objects cached in Start, which sets them up only when a Player-tagged object exists.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.SceneManagement;

public class AfterTalk : MonoBehaviour
{
    GameObject dialogue;
    GameObject player;
    CharaController stopControls;
    Transform focus;
    Vector3 originalPos;
    GameObject ring;

    // Start is called before the first frame update
    void Start()
    {
        if (GameObject.FindWithTag("Player"))
        {
            focus = GameObject.FindWithTag("Focus").transform;
            dialogue = GameObject.FindWithTag("Dialogue");
            player = GameObject.FindWithTag("Player");
            stopControls = player.GetComponent<CharaController>();
            ring = player.GetComponent<BattleManager>().protectRing;
            // Kept so AfterDialogueNoEnemy can put the focus back after a talk moved it, for
            // example by BeforeTalk.LookSomewhere.
            originalPos = focus.transform.localPosition;
            ring.SetActive(false);
            stopControls.canControl = false;
        }
    }

    void AfterDialogue()
    {
        dialogue.SetActive(false);
        stopControls.canControl = true;
    }

    void AfterDialogueNoEnemy()
    {
        focus.transform.localPosition = originalPos;
        dialogue.SetActive(false);
        stopControls.canControl = true;
        stopControls.talking = false;
    }

    void WorkPls()
    {
        dialogue.SetActive(false);
        stopControls.canControl = true;
        stopControls.talking = false;
    }

    void Savior()
    {
        Initiate.Fade("CH1-b2", Color.black, 2f);
    }

    void ShowIllu4()
    {
        GameObject.FindWithTag("MM").GetComponent<MusicManager>().fieldTheme.Pause();
        gameObject.GetComponent<AudioSource>().Play();
        GameObject.FindWithTag("Hit").GetComponent<Canvas>().enabled = true;
        // After five seconds HideIllu4 stops this sound, resumes the field theme, hides the Hit
        // canvas and enables the collider on the Finish-tagged object.
        Invoke("HideIllu4", 5f);
    }

    void HideIllu4()
    {
        gameObject.GetComponent<AudioSource>().Stop();
        GameObject.FindWithTag("MM").GetComponent<MusicManager>().fieldTheme.UnPause();
        GameObject.FindWithTag("Hit").GetComponent<Canvas>().enabled = false;
        GameObject.FindWithTag("Finish").GetComponent<BoxCollider2D>().enabled = true;
    }

    void AfterDialogueHideMJ()
    {
        dialogue.SetActive(false);
        stopControls.canControl = true;
        GameObject.FindWithTag("Respawn").SetActive(false);
    }
}
