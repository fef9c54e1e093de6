using UnityEngine;
using UnityEngine.Video;

public class PlayLogo : MonoBehaviour
{
    VideoPlayer vidPlayer;
    private void Awake()
    {
        vidPlayer = gameObject.GetComponent<VideoPlayer>();
        // Preparing in Awake starts loading before Play is called in Start.
        vidPlayer.Prepare();
            
    }
    // Start is called before the first frame update
    void Start()
    {
        vidPlayer.Play();
    }
}
