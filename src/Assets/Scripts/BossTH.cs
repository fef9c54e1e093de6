/*
 * Runs this boss's escape sequence. Update keeps the protect ring pulsing, and once the enemy's
 * trueHealth falls to 994 or less it hides the ring and shows the illu_1 prefab for two seconds.
 * After that, the hidden soul copy made in Start is shown and the EnemyTrigger-tagged object
 * slides left every frame.
 */
using UnityEngine;

public class BossTH : MonoBehaviour
{
    GameObject ring;
    GameObject player;

    public float minSize;
    public float maxSize;
    public int speed;

    NormalEnemy enemy;
    public GameObject soul;
    public GameObject illu_1;
    GameObject soulEscape;
    /// <summary>
    /// delay stays true until ShowIllustr runs, and delay_2 becomes true only when HideIllustr
    /// removes the illustration, so the two phases follow one after the other.
    /// </summary>
    bool delay;
    bool delay_2;

    GameObject instanceIl;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        player.GetComponent<SelfManager>().bossFight = true;
        ring = player.GetComponent<BattleManager>().protectRing;
        enemy = gameObject.GetComponent<NormalEnemy>();
        soulEscape = Instantiate(soul);
        soulEscape.SetActive(false);
        delay = true;
        delay_2 = false;
    }

    // Update is called once per frame
    void Update()
    {
        float ball=Mathf.Lerp(minSize, maxSize, Mathf.PingPong(Time.time * speed, 1f));
        ring.transform.localScale = new Vector3(ball, ball, 0);

        if (enemy.trueHealth <= 994)
        {
            if (delay)
            {
                ring.SetActive(false);
                Invoke("ShowIllustr", 0);
            }
            if (delay_2)
            {
                soulEscape.SetActive(true);
                // Moves one unit per second to the left, because the step is scaled by deltaTime.
                GameObject.FindWithTag("EnemyTrigger").transform.Translate((Vector2.left) * Time.deltaTime);
            }
        }
    }

    void ShowIllustr()
    {
        delay = false;
        instanceIl = Instantiate(illu_1);
        Invoke("HideIllustr", 2f);
    }

    void HideIllustr()
    {
        Destroy(instanceIl);
        delay_2 = true;
    }
}
