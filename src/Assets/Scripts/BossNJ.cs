/*
 * During this boss fight, Update swings the player's protect ring between 45 and -45 degrees on z
 * and pulses its scale between 0.75 and 1. It calls Initiate.Fade with "SR-JM" once the enemy's
 * trueHealth is 94 or less.
 */
using UnityEngine;

public class BossNJ : MonoBehaviour
{
    GameObject ring;
    GameObject player;

    NormalEnemy enemy;

    Vector3 m_from = new Vector3(0, 0, 45);
    Vector3 m_to = new Vector3(0, 0, -45);
    float m_frequency = 1f;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        player.GetComponent<SelfManager>().bossFight = true;
        ring = player.GetComponent<BattleManager>().protectRing;
        enemy = gameObject.GetComponent<NormalEnemy>();
    }

    // Update is called once per frame
    void Update()
    {
        Quaternion from = Quaternion.Euler(m_from);
        Quaternion to = Quaternion.Euler(m_to);
        // Maps the sine wave onto 0 to 1; with m_frequency 1 the ring swings across and back every
        // 2 seconds.
        float lerpFactor = 0.5f * (1 + Mathf.Sin(Mathf.PI * Time.realtimeSinceStartup * m_frequency));
        ring.transform.localRotation = Quaternion.Lerp(from, to, lerpFactor);

        float patternBall= Mathf.Lerp(0.75f, 1f, Mathf.PingPong(Time.time * 4, 1f));
        ring.transform.localScale = new Vector3(patternBall,patternBall, 0);

        // Checked every frame, so Initiate.Fade is called again on each frame while the health
        // stays at or below 94.
        if (enemy.trueHealth <= 94)
        {
            Initiate.Fade("SR-JM", Color.black, 1f);
        }
    }
}
