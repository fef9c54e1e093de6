using UnityEngine;

public class PreviousRoom : MonoBehaviour
{
    NextFearRoom previous;
    // Start is called before the first frame update
    void Start()
    {
        previous = GameObject.FindWithTag("Respawn").GetComponent<NextFearRoom>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Any trigger entry steps the "Respawn" NextFearRoom back one room.
        previous.Previous();
    }
}
