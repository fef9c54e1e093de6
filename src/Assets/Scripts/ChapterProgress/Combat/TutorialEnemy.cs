/*
 * Turns the tutorial dummy into a real enemy: it hides the dialogue, shows the protect ring,
 * enables the dummy's NormalEnemy script, hides the listed ring-part images, and destroys the
 * EnemyTrigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialEnemy : MonoBehaviour
{
    GameObject protectRing, dialogue;
    public GameObject[] ringParts;

    private void Awake()
    {
        protectRing = GameObject.FindWithTag("ProtectRing");
        dialogue = GameObject.FindWithTag("Dialogue");
    }

    void StartEnemy()
    {
        GameObject enemyTrigger = GameObject.FindWithTag("EnemyTrigger");
        dialogue.SetActive(false);
        protectRing.SetActive(true);

        GameObject dummy = GameObject.FindWithTag("Tutorial Enemy");
        NormalEnemy enemyScript = dummy.GetComponent<NormalEnemy>();
        // Changing the tag lets SpawnEnemy's check for a Tutorial Enemy come up empty.
        dummy.tag = "Enemy";
        enemyScript.enabled = true;

        if(ringParts != null)
        {
            foreach (GameObject part in ringParts)
            {
                part.GetComponent<Image>().enabled = false;
            }
        }
        Destroy(enemyTrigger);
    }
}
