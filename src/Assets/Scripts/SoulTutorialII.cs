/*
 * Clicking plays its sound, activates the next object and destroys this one.
 */
using UnityEngine;

public class SoulTutorialII : MonoBehaviour
{
    public GameObject next;

    private void OnMouseDown()
    {
        gameObject.GetComponent<AudioSource>().Play();
        next.SetActive(true);
        Destroy(gameObject);
    }
}
