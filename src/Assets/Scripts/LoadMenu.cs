using UnityEngine;

public class LoadMenu : MonoBehaviour
{
    AudioSource playSound;
    // Start is called before the first frame update
    void Start()
    {
        playSound = GetComponent<AudioSource>();

    }

    // Update is called once per frame
    void Update()
    {
        // Each click starts the fade and the sound again. Nothing blocks repeats.
        if (Input.GetMouseButtonDown(0))
        {
            Initiate.Fade("Character Selection", Color.magenta, 1f);
            playSound.Play();
        }
    }
}
