/*
 * Slides this object left by 1/1300 of a unit every frame, so its speed depends on frame rate,
 * until a 3D trigger contact stops it for good.
 */
using UnityEngine;

public class CatchUp : MonoBehaviour
{
    bool chasing;

    void Start()
    {
        chasing = true;
    }

    void Update()
    {
        if (chasing == true)
        {
            transform.Translate((Vector2.left / 1300));
        }
        else
        {
            transform.Translate((Vector2.zero));
        }
    }

    void OnTriggerEnter(Collider other)
    {
        chasing = false;
    }
}
