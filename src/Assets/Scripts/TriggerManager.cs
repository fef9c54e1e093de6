/*
 * Shows a prompt text while a collider is inside this trigger. When the object is clicked while
 * the prompt is visible, it runs an action chosen by the prompt's exact text: loading a scene,
 * briefly showing answers, enabling a collider, moving the player or reacting to a door. Text that
 * matches no case does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerManager : MonoBehaviour
{
    public Text showText;
    public GameObject answers;

    bool wrongDoor = false;

    private void Awake()
    {
        showText.enabled = false;
    }

    /// <summary>
    /// Any collider that enters shows the prompt, and the first exit hides it, even if another
    /// collider is still inside.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        showText.enabled = true;
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        showText.enabled = false;
    }

    void OnMouseDown()
    {
        // Clicks act only while the prompt is showing, which means something is inside the
        // trigger.
        if (showText.enabled == true)
        {
            SelfManager selfManager = GameObject.FindGameObjectWithTag("Player").GetComponent<SelfManager>();
            switch (showText.text)
            {
                // Reveals the sprite and sound of the Hit-tagged object, then removes this trigger
                // so the action cannot repeat.
                case "Spray graffiti":
                    GameObject endObj = GameObject.FindWithTag("Hit");
                    endObj.GetComponent<SpriteRenderer>().enabled = true;
                    endObj.GetComponent<AudioSource>().Play();
                    Destroy(gameObject);
                    break;

                case "Enter subway":
                    // The fade starts first, but the health saves below run in the same call and
                    // use the keys that SelfManager.LoadHealth reads.
                    Initiate.Fade("CH2-b", Color.black, 0.5f);
                    SaveSystem.SetInt("hp_Red", selfManager.healthRed);
                    SaveSystem.SetInt("hp_Green", selfManager.healthGreen);
                    SaveSystem.SetInt("hp_Blue", selfManager.healthBlue);
                    break;

                case "Xeno":
                    answers.SetActive(true);
                    // HideAnswers is called by name after 1 s, so renaming that method stops the
                    // answers from hiding.
                    Invoke("HideAnswers", 1);
                    break;

                case "Go in":
                    GameObject player = GameObject.FindWithTag("Player");
                    // Puts the player at the fixed point (2, 6.5).
                    player.transform.position = new Vector2(2f, 6.5f);
                    break;

                case "Alchemy":
                    answers.SetActive(true);
                    Invoke("HideAnswers", 1);
                    break;

                case "Get coffee":
                    answers.SetActive(true);
                    Invoke("HideAnswers", 1);
                    break;

                case "Triad":
                    answers.SetActive(true);
                    Invoke("HideAnswers", 1);
                    break;

                case "Proceed":
                    Initiate.Fade("CH4-b", Color.black, 0.5f);
                    SaveSystem.SetInt("hp_Red", selfManager.healthRed);
                    SaveSystem.SetInt("hp_Green", selfManager.healthGreen);
                    SaveSystem.SetInt("hp_Blue", selfManager.healthBlue);
                    break;

                // Unlike the other answer cases, Talk leaves the answers visible and also enables
                // the collider on the Hit-tagged object.
                case "Talk":
                    var col = GameObject.FindWithTag("Hit").GetComponent<BoxCollider2D>();
                    col.enabled = true;
                    answers.SetActive(true);
                    break;

                case "Fate":
                    answers.SetActive(true);
                    Invoke("HideAnswers", 1);
                    break;

                case "Stay":
                    var camMove = Camera.main.GetComponent<CharacterChange>();
                    camMove.Staying();
                    break;

                case "Enter room":
                    // Only a door tagged Respawn loads the next scene; any other door turns the
                    // prompt red, and ResetCol sets it to yellow 0.2 s later.
                    if(gameObject.CompareTag("Respawn")) { Initiate.Fade("SR-JK", Color.black, 0.5f); }
                    else
                    {
                        showText.color = Color.red;
                        Invoke("ResetCol", 0.2f);
                    }
                    break;

                case "Check on Joker":
                    Initiate.Fade("CH2-Illu2", Color.black, 0.5f);
                    break;

                case "Clock tower":
                    var clocker = GameObject.FindWithTag("Hit").GetComponent<BoxCollider2D>();
                    clocker.enabled = true;
                    break;
            }
        }
    }

    void ResetCol()
    {
        // Sets yellow whatever color the prompt had before.
        showText.color = Color.yellow;
    }

    void HideAnswers()
    {
        answers.SetActive(false);
    }
}
