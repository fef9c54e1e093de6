/*
 * Applies one of three effects to the player's protect ring each frame: a scale pulse, a steady
 * spin, or a spin that speeds up and restarts every spinTimer seconds. The effect is chosen once,
 * in Start.
 */
using UnityEngine;

public class EnemyRingEffects : MonoBehaviour
{
    GameObject ring;

    public float minSize;
    public float maxSize;
    public int speed;
    public float degrees;
    float timer;
    public float spinTimer;
    int chosenEffect;

    // Start is called before the first frame update
    void Start()
    {
        ring = GameObject.FindWithTag("Player").GetComponent<BattleManager>().protectRing;
        // The integer Range excludes its upper bound, so the result is 1, 2 or 3.
        chosenEffect = Random.Range(1, 4);
    }

    // Update is called once per frame
    void Update()
    {
        if(chosenEffect == 1)
        {
            float ball = Mathf.Lerp(minSize, maxSize, Mathf.PingPong(Time.time * speed, 1f));
            ring.transform.localScale = new Vector3(ball, ball, 0);
        }

        if (chosenEffect == 2)
        {
            // Equals degrees times deltaTime, so the ring turns about degrees per second.
            ring.transform.Rotate(0, 0, Mathf.Lerp(0, degrees, Time.deltaTime));
        }

        if (chosenEffect == 3)
        {
            // The per-frame step grows with timer up to degrees/12 after one second; with degrees
            // 120 that is 10 degrees per frame.
            ring.transform.Rotate(0, 0, Mathf.Lerp(0, degrees/12, timer));
            timer += Time.deltaTime;
            if (timer >= spinTimer)
            {
                timer = 0;
            }
        }
    }
}
