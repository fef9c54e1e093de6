/*
 * Enable shows the assigned button, turns on the main camera's MouseCam and hides the
 * Dialogue-tagged object, which must be active to be found.
 */
using UnityEngine;

public class EnableBut : MonoBehaviour
{
    public GameObject button;

    void Enable()
    {
        button.SetActive(true);
        Camera.main.GetComponent<MouseCam>().enabled = true;
        GameObject.FindWithTag("Dialogue").SetActive(false);
    }
}
