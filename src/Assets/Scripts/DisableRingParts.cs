/*
 * Marks this enemy as a first fight, so NormalEnemy lays out only red health points. When the
 * enemy is destroyed, it re-enables the Image of every ring part listed on the Finish-tagged
 * TutorialEnemy.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisableRingParts : MonoBehaviour
{
    GameObject[] ringPartsGet;
    
    private void Awake()
    {
        ringPartsGet = GameObject.FindWithTag("Finish").GetComponent<TutorialEnemy>().ringParts;
        gameObject.GetComponent<NormalEnemy>().firstFight = true;
    }

    private void OnDestroy()
    {
        foreach (GameObject ringParts in ringPartsGet)
        {
            ringParts.GetComponent<Image>().enabled = true;
        }
    }
}
