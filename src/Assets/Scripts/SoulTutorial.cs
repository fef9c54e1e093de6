/*
 * After 3 seconds, turns off the SoulFlying wandering and then moves the object right at 5 units
 * per second, in its local space, every frame.
 */
using UnityEngine;

public class SoulTutorial : MonoBehaviour
{
    float timer;
    SoulFlying soulFly;

    void Start()
    {
        soulFly = gameObject.GetComponent<SoulFlying>();
    }
    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        if(timer >= 3)
        {
            soulFly.enabled = false;
            gameObject.transform.Translate(Vector2.right * Time.deltaTime * 5);
        }
    }
}
