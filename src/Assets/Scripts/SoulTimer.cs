using UnityEngine;
using UnityEngine.UI;

public class SoulTimer : MonoBehaviour
{
    Text timerText;
    /// <summary>
    /// Counts down from 20 seconds; at zero, game over fires every frame until this object is gone.
    /// </summary>
    float time = 20f;

    // Start is called before the first frame update
    void Start()
    {
        timerText = GameObject.FindWithTag("Timer").GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        time -= Time.deltaTime;
        timerText.text = time.ToString("F1");
        if (time <= 0)
        {
            timerText.text = 0.ToString();
            GameObject player = GameObject.FindWithTag("Player");
            player.GetComponent<GameOver>().DoGameOver();
        }
    }

    private void OnDestroy()
    {
        // Clears the shared Timer label when the soul is destroyed.
        timerText.text = null;
    }
}
