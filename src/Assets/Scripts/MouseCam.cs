/*
 * Each frame, eases the object toward its start position plus the pointer's offset from screen
 * centre times amount, closing 5 × deltaTime of the gap; at a screen edge the offset is ±0.25.
 */
using UnityEngine;

public class MouseCam : MonoBehaviour
{
    public float amount = 0.5f;
    Vector3 startPos;

    void Start()
    {
        startPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 pointer = new Vector3(Input.mousePosition.x / Screen.width - 0.5f, Input.mousePosition.y / Screen.height - 0.5f, 0f);
        transform.position = Vector3.Lerp(transform.position, startPos + pointer * amount, Time.deltaTime * 5f);
    }
}
