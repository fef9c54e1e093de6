/*
 * Makes the player's protect ring flicker and spin during a boss fight. Every 1.2 s it hides the
 * ring for 0.1 s and turns it to a random angle, while Update pulses its scale between 0.95 and 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class RingBlink : MonoBehaviour
{
    GameObject ring;
    GameObject player;
    float timer;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        ring = player.GetComponent<BattleManager>().protectRing;
        InvokeRepeating("Blink", 0f, 1.2f);
        player.GetComponent<SelfManager>().bossFight = true;
    }

    void Blink()
    {
        ring.SetActive(false);
        ring.transform.Rotate(0f, 0f, Random.Range(0, 360), Space.World);
        Invoke("Blinkk", 0.1f);
    }
    void Blinkk()
    {
        ring.SetActive(true);
    }
    void Update()
    {
        float pulse = Mathf.Lerp(0.95f, 1f, Mathf.PingPong(Time.time * 15, 1));
        ring.transform.localScale = new Vector3(pulse, pulse, 0f);

        // The per-frame turn is Lerp(0, -360, timer), which is clamped once timer reaches 1; timer
        // wraps back to 0 at 6 s.
        ring.transform.Rotate(0f, 0f, Mathf.Lerp(0f, -360f, timer));
        timer += Time.deltaTime;
        if(timer >= 6f)
        {
            timer = 0f;
        }
    }
}
