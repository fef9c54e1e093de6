/*
 * Runs one battle enemy. Awake registers the battle with the player's BattleManager, retags the
 * object "Enemy", names it and prepares the attack routine. Each attack round lays out a row of
 * coloured health points and then waits speed seconds. OnDestroyHealth lowers healthOrder,
 * trueHealth and hitCountPerRound as points are hit. Update starts a new round when healthOrder is
 * 0 and runs BattleEnd once when trueHealth reaches 0; BattleEnd removes the enemy and calls
 * BattleManager and MusicManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NormalEnemy : MonoBehaviour
{
    /// <summary>
    /// health is the number of points laid out per round; trueHealth is the total number of hits
    /// needed, one per point destroyed while tagged Hit.
    /// </summary>
    public int health;
    public int trueHealth;
    /// <summary>
    /// Wait between rounds in seconds; it shrinks by a tenth after a round that ends with
    /// hitCountPerRound above or below 0, and is held at no less than 0.7.
    /// </summary>
    public float speed;
    private string color;
    /// <summary>
    /// Points of the current round not yet hit: the layout loop counts it up to health, and each
    /// hit counts it down. OnDestroyHealth watches its drop to pass on the ActiveHealth tag, and 0
    /// makes Update start a new round.
    /// </summary>
    [HideInInspector]
    public int healthOrder;
    public GameObject healthPointYellow;
    public GameObject healthPointGreen;
    public GameObject healthPointCyan;
    public GameObject healthPointBlue;
    public GameObject healthPointMagenta;
    public GameObject healthPointRed;
    public GameObject healthPointWhite;
    public GameObject healthPointBlack;

    /// <summary>
    /// Each colour's field holds the position (1 to health) at which that colour was placed this
    /// round, or 0 if it was not used. OnDestroyHealth compares these with healthOrder; white and
    /// black are only ever reset here.
    /// </summary>
    [HideInInspector]
    public int yellowOrder;
    [HideInInspector]
    public int greenOrder;
    [HideInInspector]
    public int cyanOrder;
    [HideInInspector]
    public int blueOrder;
    [HideInInspector]
    public int magOrder;
    [HideInInspector]
    public int redOrder;
    [HideInInspector]
    public int whiteOrder;
    [HideInInspector]
    public int blackOrder;

    /// <summary>
    /// Set to health for each round and lowered by one per hit; EnemyAttack reads it after the
    /// wait.
    /// </summary>
    [HideInInspector]
    public int hitCountPerRound;

    /// <summary>
    /// Holds the EnemyAttack enumerator; it stays null for the first half second, and while it is
    /// null Update ignores both of its checks.
    /// </summary>
    IEnumerator enemyAttack;

    Text enemyName;

    GameObject placeEnemyHealth;
    GameObject player;
    BattleManager battleManager;
    public GameObject defeatedEffect;


    /// <summary>
    /// Guards BattleEnd, because Update sees trueHealth at 0 on every later frame.
    /// </summary>
    bool battleEndStarted;
    /// <summary>
    /// Saved before Awake may replace the tag with "Enemy", so the boss name checks below still see
    /// the scene's tag.
    /// </summary>
    string originalTag;
    public bool firstFight;

    void Awake()
    {
        originalTag = gameObject.tag;
        battleEndStarted = false;
        firstFight = false;
        player = GameObject.FindWithTag("Player");
        battleManager = player.GetComponent<BattleManager>();
        battleManager.SetBattle();
        // Without a Tutorial Enemy-tagged object, this enemy takes the Enemy tag that
        // OnDestroyHealth, DestroyInvalid and BattleEnd look up.
        if(GameObject.FindWithTag("Tutorial Enemy")==null)
        {
            gameObject.tag = "Enemy";
        }
        // EnemyWait only stores the enumerator; the first round begins when Update finds
        // healthOrder at 0 and starts it.
        StartCoroutine(EnemyWait());

        enemyName = GameObject.FindWithTag("EnemyName").GetComponent<Text>();
        // Enemies tagged Boss TH, Boss JM, Boss NJ or Finish each get one fixed name string; any
        // other enemy gets a random name.
        if (originalTag == "Boss TH")
        {
            enemyName.text = "Yǫ̴̧̘̍͗u̵͓̍ ̸̗͌̒c̵̢͉̠̍̄ä̸̪̬̩́͆ǹ̵̳̱'̵̘̣͗̆ṭ̷̯̲̀ ̸̢̱͓̊̎͌k̸̙̣͕̀ȅ̸̹̰e̶̜͒̑p̶͉̹̈́ͅ ̸̥̯͖̋o̶̢̯͆͆n̶̗͂̋ ̴̬̠̇r̸̞̤̦̆̓u̶͖͒̕ṋ̶̮͛͊n̴̛̥̈́̐i̷̻͙̅́ņ̵̝̑g̴͈̬͘";
        }
        else if(originalTag == "Boss JM")
        {
            enemyName.text = "i̴̢̢͂̎̓n̷͓̮̍͒̄ ̸̤̳́̆͝r̴̖̒è̷̩̒a̶͈͌ͅľ̶̲̓î̴͕̓̈ẗ̸̻ẏ̷͇̥͕͂̔,̵̫̃͛ ̸͚̝̑̕͝w̴̩͝é̵̢̈ ̷̡̡̗̃a̵̡̎r̷̡͖̃̓̚e̷̪̔̀̋ ̴͚̈́͝ă̶̱̘̭̕l̵͉͕͛̏͛l̶̛͉͍̖ ̴̠̙͋̍ā̸̧̿͠l̸͚̭̊o̸̧͙̓̚͜n̶̨͕̚̕͜ȅ̷̛̮̖̕";
        }
        else if (originalTag == "Boss NJ")
        {
            enemyName.text = "Á̴͚͘f̶͓̅͘r̸̡̈́å̵̩̝ȋ̸͉͇d̶̩̽ ̵̬̻̄ŏ̵͖͎̅f̶͈͈̀̔ ̸̞̺̒o̷̠͂̚w̵̹͑͘n̴͉͌ ̸͉̣̓t̴͍̣͋̉h̷̹͊ő̶͎ǘ̸̐͜g̶͖̫̑h̴͎̄̂t̷͖̃s̷͙͚͊?̶̺͍͛";
        }
        else if(originalTag == "Finish")
        {
            enemyName.text = "F̵͉́͒̈́o̴̮͇͆̀r̴̩̮̒͋͠ḙ̸͐͑͝v̶͓̟͎̇ę̴͈͂̚r̷̰̝͚̈́̐̀ ̸̬͔̊̒y̵̧̛̚ͅō̴̡̜͍̕͝ų̸̊ ̵͕͕͑͘c̶̻̥͔͝ä̵̘̲́n̴̦͖̤̅͝'̴͎̿̚t̵͙̖̯̓̐̒ ̶͈̓́̎b̸̼̱̠̍̀͘ę̴͍̝̈́͋ ̵͕͕͖̇̉t̶̺̬̘͊̽̏ȯ̶̖̬̬̇g̸̥̦̣̀͝͝ḛ̸̾t̷̲͛̌̕h̸͉͛e̶̹̙͙͋͊ṛ̵͔͔̑̃̀";
        }
        else
        {
            // The integer Range excludes 99999, so the "useless worry" suffix runs from 0 to
            // 99998; the name itself is picked evenly from the 20 entries.
            int rdmNbr=Random.Range(0, 99999);
            string[] enemyNames = { "self loathing", "damaged faith", "paranoia", "useless worry "+rdmNbr, "jealousy", "resentment", "despair", "intrusive thoughts", "misunderstanding", "society's expectations", "panic", "stress", "shame", "arrogance", "loneliness", "frustration", "regret", "guilt", "disappointment", "anxiety" };
            enemyName.text = enemyNames[Random.Range(0, enemyNames.Length)];
        }
        
    }

    IEnumerator EnemyWait()
    {
        yield return new WaitForSeconds(0.5f);

        enemyAttack = EnemyAttack();
    }

    IEnumerator EnemyAttack()
    {
        while (true)
        {
            // Looked up every round, so the row starts from wherever PlaceEHealth is at that
            // moment.
            placeEnemyHealth = GameObject.FindWithTag("PlaceEHealth");
            // The first point sits 5.5 units right of the anchor and each next one 0.7 further
            // left; with health 3 they land at +5.5, +4.8 and +4.1, and the last, leftmost point
            // is tagged ActiveHealth.
            Vector2 circlePosition = new Vector2(placeEnemyHealth.transform.position.x + 5.5f, placeEnemyHealth.transform.position.y);
            healthOrder = 0;

            yellowOrder = 0;
            greenOrder = 0;
            cyanOrder = 0;
            blueOrder = 0;
            magOrder = 0;
            redOrder = 0;
            whiteOrder = 0;
            blackOrder = 0;

            // Each colour is removed once it is used, so no colour appears twice within a round.
            List<string> colorList = new List<string>();
            colorList.Add("yellow");
            colorList.Add("green");
            colorList.Add("cyan");
            colorList.Add("blue");
            colorList.Add("magenta");
            colorList.Add("red");

            // Runs without yielding, so healthOrder already equals health when the new points run
            // Start and OnDestroyHealth records it.
            for (int i = 0; i < health; i++)
            {
                color = colorList[Random.Range(0, colorList.Count)];
                healthOrder++;
                hitCountPerRound = health;
                // First fights place only red points, so redOrder ends the loop equal to health.
                if (firstFight)
                {
                    GameObject healthCircle = Instantiate(healthPointRed, circlePosition, Quaternion.identity);
                    colorList.Remove("red");
                    if (healthOrder == health)
                    {
                        healthCircle.tag = "ActiveHealth";
                    }
                    redOrder = healthOrder;
                }
                else
                {
                    switch (color)
                    {
                        case "yellow":
                            GameObject healthCircle = Instantiate(healthPointYellow, circlePosition, Quaternion.identity);
                            colorList.Remove("yellow");
                            if (healthOrder == health)
                            {
                                healthCircle.tag = "ActiveHealth";
                            }
                            yellowOrder = healthOrder;
                            break;
                        case "green":
                            healthCircle = Instantiate(healthPointGreen, circlePosition, Quaternion.identity);
                            colorList.Remove("green");
                            if (healthOrder == health)
                            {
                                healthCircle.tag = "ActiveHealth";
                            }
                            greenOrder = healthOrder;
                            break;
                        case "cyan":
                            healthCircle = Instantiate(healthPointCyan, circlePosition, Quaternion.identity);
                            colorList.Remove("cyan");
                            if (healthOrder == health)
                            {
                                healthCircle.tag = "ActiveHealth";
                            }
                            cyanOrder = healthOrder;
                            break;
                        case "blue":
                            healthCircle = Instantiate(healthPointBlue, circlePosition, Quaternion.identity);
                            colorList.Remove("blue");
                            if (healthOrder == health)
                            {
                                healthCircle.tag = "ActiveHealth";
                            }
                            blueOrder = healthOrder;
                            break;
                        case "magenta":
                            healthCircle = Instantiate(healthPointMagenta, circlePosition, Quaternion.identity);
                            colorList.Remove("magenta");
                            if (healthOrder == health)
                            {
                                healthCircle.tag = "ActiveHealth";
                            }
                            magOrder = healthOrder;
                            break;
                        case "red":
                            healthCircle = Instantiate(healthPointRed, circlePosition, Quaternion.identity);
                            colorList.Remove("red");
                            if (healthOrder == health)
                            {
                                healthCircle.tag = "ActiveHealth";
                            }
                            redOrder = healthOrder;
                            break;
                    }
                }
                
                
                circlePosition.x = circlePosition.x - 0.7f;
            }
            // The wait uses speed before it shrinks; a round at speed 2 waits 2 seconds, and if
            // hits are still outstanding the next waits 1.8 and then 1.62.
            yield return new WaitForSeconds(speed);
            if(hitCountPerRound != 0)
            {
                speed -= (speed/10);
                if(speed <= 0.7f)
                {
                    speed = 0.7f;
                }
            }
        }  
    }

    private void Update()
    {
        // Stops the rounds and, on the first such frame only, starts BattleEnd.
        if (trueHealth <= 0 && enemyAttack != null)
        {
            StopCoroutine(enemyAttack);
            if (!battleEndStarted)
            {
                StartCoroutine(BattleEnd());
            }
        }
        else if(healthOrder == 0 && enemyAttack != null)
        {
            StopCoroutine(enemyAttack);
            StartCoroutine(enemyAttack);
        }
        
    }

    IEnumerator BattleEnd()
    {
        battleEndStarted = true;
        GameObject eliminatedEnemy = GameObject.FindWithTag("Enemy");
        // Makes the Enemy-tagged sprite fully transparent, then shows defeatedEffect two units
        // above this object before the 1.5-second wait.
        eliminatedEnemy.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        Instantiate(defeatedEffect, gameObject.transform.position + new Vector3(0, 2, 0), Quaternion.identity);
        yield return new WaitForSeconds(1.5f);
        Destroy(eliminatedEnemy);
        enemyName.text = null;
        // Runs only after the enemy object is destroyed and its name cleared.
        battleManager.AfterBattle();
        GameObject.FindWithTag("MM").GetComponent<MusicManager>().EndBattle();
    }

    /// <summary>
    /// Runs after Awake and puts the protect ring back to unit scale and no rotation, clearing
    /// whatever the boss and ring-effect scripts left on it.
    /// </summary>
    private void Start()
    {
        GameObject ring = GameObject.FindWithTag("ProtectRing");
        ring.transform.localScale = Vector3.one;
        ring.transform.rotation = Quaternion.identity;
    }
}
