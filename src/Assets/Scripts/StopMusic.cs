using UnityEngine;

public class StopMusic : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Needs an object tagged MM that carries DontDestroy in the scene.
        var controller = GameObject.FindWithTag("MM");
        controller.GetComponent<DontDestroy>().enabled = false;
        Destroy(controller);
    }
}
