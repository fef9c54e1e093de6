/*
 * Moves an object that enters this trigger onto the trigger's x position and keeps its y and z, so
 * it stops at the boundary.
 */
using UnityEngine;

public class WalkBoundary : MonoBehaviour
{
    float boundaryX;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        boundaryX = gameObject.transform.position.x;

        if(collision.gameObject.transform.position.x <= boundaryX || gameObject.transform.position.x >= boundaryX)
        {
            collision.gameObject.transform.position = new Vector3(boundaryX, collision.gameObject.transform.position.y, collision.gameObject.transform.position.z);
        }
    }
}
