/*
 * Tints the sprite a random, fully saturated hue with a value between 0.5 and 1.
 */
using UnityEngine;

public class RandomColor : MonoBehaviour
{
    void Awake()
    {
        SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer>();
        renderer.color = Random.ColorHSV(0f, 1f, 1f, 1f, 0.5f, 1f);

    }
}
