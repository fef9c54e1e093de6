/*
 * Blue checks the current ActiveHealth object. If it carries SetYellow, it is retagged Hit and
 * destroyed; otherwise the Player loses one blue health and the display is refreshed.
 */
using UnityEngine;

public class RingBlue : MonoBehaviour
{
    GameObject character;
    SelfManager characterHealth;
    // Start is called before the first frame update
    void Start()
    {
        character = GameObject.FindWithTag("Player");
        characterHealth = character.GetComponent<SelfManager>();
    }

    public void Blue()
    {
        GameObject outerRing = GameObject.FindWithTag("ActiveHealth");

        if (outerRing.GetComponent<SetYellow>() != null)
        {
            outerRing.tag = "Hit";
            Destroy(outerRing);
        }
        else
        {
            Debug.Log("NOT blue");
            characterHealth.healthBlue--;
            characterHealth.UpdateHealth();
        }
    }
}
