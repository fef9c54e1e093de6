/*
 * Checks the active scene once a second, starting after one second; when it reaches "Character
 * Selection", it stops this object's AudioSource and destroys the object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WillYouStopPlaying : MonoBehaviour
{
    Scene check;
    AudioSource song;

    // Start is called before the first frame update
    void Start()
    {
        song = gameObject.GetComponent<AudioSource>();
        InvokeRepeating("StopAlready", 1, 1);
    }

    void StopAlready()
    {
        check = SceneManager.GetActiveScene();
        if (check.name == "Character Selection")
        {
            song.Stop();
            Destroy(gameObject);
        }
    }
}
