/*
 * Moves the object sideways while mouse button 0 is held, canControl and field are set, and
 * talking and separated are not. It moves toward the half of the screen the pointer is on, at
 * speed × deltaTime (3 units a second by default), and sets TaeAnim to 1 while moving and to 0
 * otherwise. Awake sets canControl and field to true, and BattleManager changes canControl later.
 * ReuniteEffects turns each selfColor part white, 0.2 s apart.
 */
using System.Collections;
using UnityEngine;

public class CharaController : MonoBehaviour
{
    public bool canControl;
    public bool talking;
    public bool field;
    public bool separated;
    public float speed = 3f;
    [HideInInspector]
    public Animator anim;

    private void Awake()
    {
        anim = gameObject.GetComponent<Animator>();
        canControl = true;
        field = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButton(0) && canControl && field && !talking && !separated)
        {
            float direction = (Input.mousePosition.x < Screen.width / 2f) ? -1f : 1f;
            transform.Translate(Vector2.right * direction * speed * Time.deltaTime);
            anim.SetInteger("TaeAnim", 1);
        }
        else
        {
            anim.SetInteger("TaeAnim", 0);
        }
    }

    public void Attack()
    {
        anim.SetTrigger("Attack");
    }

    public IEnumerator ReuniteEffects()
    {
        foreach (GameObject part in gameObject.GetComponent<SelfManager>().selfColor)
        {
            part.GetComponent<SpriteRenderer>().color = Color.white;
            yield return new WaitForSeconds(0.2f);
        }
    }
}
