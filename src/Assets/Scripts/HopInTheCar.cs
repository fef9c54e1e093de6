/*
 * Timed ending sequence: Fireworks removes the music manager, shows the fireworks and enables this
 * collider after 4 s, while GetIn spawns illu_5 and fades to CH5-b 3 s later.
 */
using UnityEngine;

public class HopInTheCar : MonoBehaviour
{

    public GameObject illu_5, firew;

    void Fireworks()
    {
        Destroy(GameObject.FindWithTag("MM"));
        firew.SetActive(true);
        Invoke("FireWTalk", 4f);
    }

    void FireWTalk()
    {
        gameObject.GetComponent<BoxCollider2D>().enabled = true;
    }

    void GetIn()
    {
        Instantiate(illu_5);
        Invoke("GetOut", 3f);
    }
   
    void GetOut()
    {
        Initiate.Fade("CH5-b", Color.black, 0.5f);
    }

}
