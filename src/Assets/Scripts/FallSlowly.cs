/*
 * Moves this object down by 1/1000 of a unit every frame, so its speed depends on frame rate,
 * until a 3D trigger contact stops it for good.
 */
using UnityEngine;

public class FallSlowly : MonoBehaviour
{
    bool falling;

    void Start()
    {
        falling = true;
    }

    void Update()
    {
        if (falling == true)
        {
            transform.Translate((Vector2.down / 1000));
        }
        else
        {
            transform.Translate((Vector2.zero));
        }
    }

    void OnTriggerEnter(Collider other)
    {
        falling = false;
    }
}
