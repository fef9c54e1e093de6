/*
 * Makes the object drift around its start position: each frame it eases toward a target, and every
 * 0.5 s it picks a new random target inside a box.
 */
using UnityEngine;

public class SoulFlying : MonoBehaviour
{
    float timer;
    Vector2 randompoint;
    Vector2 pos;
    float distX;
    float distY;

    void Start()
    {
        pos = gameObject.transform.position;
        randompoint = pos;

        // A Hit-tagged object wanders within ±2 by ±1 of its start; any other object within ±7 by
        // ±4.
        if(gameObject.CompareTag("Hit"))
        {
            distX = 2f;
            distY = 1f;
        }
        else
        {
            distX = 7f;
            distY = 4;
        }
    }

    void Update()
    {
        // Covers a 5·deltaTime share of the remaining gap each frame, about 8% at 60 fps.
        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, randompoint, Time.deltaTime * 5f);

        timer += Time.deltaTime;
        if(timer >= 0.5f)
        {
            randompoint = new Vector2(Random.Range(pos.x - distX, pos.x + distX), Random.Range(pos.y - distY, pos.y + distY));
            timer = 0;
        }
    }
}
