/*
 * Starts a dialogue. Start locks player control, and each method shows the dialogue box and keeps
 * control locked. BeforeDialogue resets the player's "TaeAnim" animator integer to 0, and the
 * others raise the talking flag; LookSomewhere first shifts the camera focus by moveCamTo.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.SceneManagement;

public class BeforeTalk : MonoBehaviour
{
    GameObject dialogue;
    CharaController stopControls;
    Transform focus;
    public Vector3 moveCamTo;

    // Start is called before the first frame update
    void Start()
    {
        focus = GameObject.FindWithTag("Focus").transform;
        dialogue = GameObject.FindWithTag("Dialogue");
        GameObject player = GameObject.FindWithTag("Player");
        stopControls = player.GetComponent<CharaController>();
        stopControls.canControl = false;
    }

    void BeforeDialogue()
    {
        dialogue.SetActive(true);
        stopControls.canControl = false;
        stopControls.anim.SetInteger("TaeAnim", 0);
    }

    void BeforeDialogueNoEnemy()
    {
        dialogue.SetActive(true);
        stopControls.canControl = false;
        stopControls.talking = true;
    }

    void LookSomewhere()
    {
        // Adds to the world position, so each call shifts the focus again;
        // AfterTalk.AfterDialogueNoEnemy later restores the local position it recorded.
        focus.transform.position += moveCamTo;
        dialogue.SetActive(true);
        stopControls.canControl= false;
        stopControls.talking = true;
    }
}
