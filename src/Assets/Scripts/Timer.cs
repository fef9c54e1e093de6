using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    Text timerText;
    public float time;

    // Start is called before the first frame update
    void Start()
    {
        timerText = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // time is set in the inspector. Once it reaches zero, game over fires every frame and the
        // label can go negative.
        time -= Time.deltaTime;
        timerText.text  = time.ToString("F1");
        if(time <= 0)
        {
            GameObject player = GameObject.FindWithTag("Player");
            player.GetComponent<GameOver>().DoGameOver();
        }
    }
}
