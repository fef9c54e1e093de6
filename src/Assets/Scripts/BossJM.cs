/*
 * Drives the player's protect ring during this boss fight: Start flags the fight on SelfManager
 * and grabs the ring, and Update pulses the ring's scale between minSize and maxSize while
 * spinning it.
 */
using UnityEngine;

public class BossJM : MonoBehaviour
{
    GameObject ring;
    GameObject player;

    public float minSize;
    public float maxSize;
    public int speed;

    float timer;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        player.GetComponent<SelfManager>().bossFight = true;
        ring = player.GetComponent<BattleManager>().protectRing;
    }

    // Update is called once per frame
    void Update()
    {
        float patternBall = Mathf.Lerp(minSize, maxSize, Mathf.PingPong(Time.time * speed, 1f));
        ring.transform.localScale = new Vector3(patternBall, patternBall, 0);

        // Lerp clamps timer to 1, so the per-frame turn climbs from 0 to 360 degrees in the first
        // second of each 3-second cycle and then holds at 360 until timer resets.
        ring.transform.Rotate(0, 0, Mathf.Lerp(0, 360, timer));
        timer += Time.deltaTime;
        if(timer >= 3)
        {
            timer = 0;
        }
    }
}
