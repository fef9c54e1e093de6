/*
 * On press, if the ActiveHealth-tagged object has SetBlue it is retagged and destroyed; otherwise
 * blue health drops by one and SelfManager.UpdateHealth checks the pools.
 */
using UnityEngine;

public class RingYellow : MonoBehaviour
{
    GameObject character;
    SelfManager characterHealth;

    void Start()
    {
        character = GameObject.FindWithTag("Player");
        characterHealth = character.GetComponent<SelfManager>();
    }

    public void Yellow()
    {
        GameObject hitting = GameObject.FindWithTag("ActiveHealth");
        if(hitting.GetComponent<SetBlue>() != null)
        {
            // Destroy waits until the end of the frame, so the new tag stops later ActiveHealth
            // lookups in this frame from finding the object.
            hitting.tag = "Hit";
            Destroy(hitting);
        }
        else
        {
            Debug.Log("NOT yellow");
            characterHealth.healthBlue--;
            characterHealth.UpdateHealth();
        }
    }
}
