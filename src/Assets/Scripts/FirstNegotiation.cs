using UnityEngine;

public class FirstNegotiation : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Negotiations negotiations = gameObject.GetComponent<Negotiations>();

        // Set before BeginFirst, so the round-3 check in Confirm tests green.
        negotiations.selfColor = "green";
        negotiations.BeginFirst();
        Camera.main.GetComponent<MouseCam>().enabled = false;
    }
}
