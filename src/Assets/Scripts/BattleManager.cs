/*
 * Switches the player between battle and field: SetBattle takes away movement and sets TaeAnim to
 * 0, and AfterBattle hides protectRing and gives movement back.
 */
using UnityEngine;

public class BattleManager : MonoBehaviour
{
    public GameObject protectRing;

    public void SetBattle()
    {
        CharaController taeController = gameObject.GetComponent<CharaController>();
        taeController.canControl = false;
        taeController.anim.SetInteger("TaeAnim", 0);
    }

    public void AfterBattle()
    {
        protectRing.SetActive(false);
        gameObject.GetComponent<CharaController>().canControl = true;
    }
}
