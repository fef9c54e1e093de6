/*
 * DoIt turns on the soul's BoxCollider2D one second after it is called.
 */
using UnityEngine;

public class InstSoulTut : MonoBehaviour
{
    public GameObject soul;

    void DoIt()
    {
        Invoke("EnableSoul", 1f);
    }

    void EnableSoul()
    {
        soul.GetComponent<BoxCollider2D>().enabled = true;
    }
}
