/*
 * Clicking the soul plays its sound, calls SeparateSelf on the player's SelfManager and destroys
 * the soul.
 */
using UnityEngine;

public class SoulCaught : MonoBehaviour
{
    private void OnMouseDown()
    {
        gameObject.GetComponent<AudioSource>().Play();
        GameObject player = GameObject.FindWithTag("Player");
        player.GetComponent<SelfManager>().SeparateSelf();
        Destroy(gameObject);
    }
}
