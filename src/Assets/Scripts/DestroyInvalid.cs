/*
 * Keeps this object for the current enemy's round interval, read from NormalEnemy.speed at
 * creation, and fades its sprite toward gray meanwhile.
 */
using UnityEngine;

public class DestroyInvalid : MonoBehaviour
{
    float lifeTime;
    SpriteRenderer rend;

    private void Start()
    {
        rend = gameObject.GetComponent<SpriteRenderer>();

        NormalEnemy normalEnemy = GameObject.FindWithTag("Enemy").GetComponent<NormalEnemy>();
        lifeTime = normalEnemy.speed;
        Destroy(gameObject, lifeTime);
    }

    private void Update()
    {

        // Closes a deltaTime/3 share of the remaining gap each frame, so the colour nears gray
        // gradually.
        rend.color = Color.Lerp(rend.color, Color.gray, Time.deltaTime / 3);

    }
}
