/*
 * On press, if the ActiveHealth-tagged object has SetMagenta it is retagged and destroyed;
 * otherwise green health drops by one and SelfManager.UpdateHealth checks the pools.
 */
using UnityEngine;

public class RingGreen : MonoBehaviour
{
    GameObject character;
    SelfManager characterHealth;

    void Start()
    {
        character = GameObject.FindWithTag("Player");
        characterHealth = character.GetComponent<SelfManager>();
    }

    public void Green()
    {
        GameObject hitting = GameObject.FindWithTag("ActiveHealth");
        if (hitting.GetComponent<SetMagenta>() != null)
        {
            // Destroy waits until the end of the frame, so the new tag stops later ActiveHealth
            // lookups in this frame from finding the object.
            hitting.tag = "Hit";
            Destroy(hitting);
        }
        else
        {
            Debug.Log("NOT green");
            characterHealth.healthGreen--;
            characterHealth.UpdateHealth();
        }
    }
}
