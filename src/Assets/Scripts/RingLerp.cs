/*
 * Lightens two ring segments on hover by blending the first segment's starting color toward white,
 * and restores that color on both segments when the hover ends.
 */
using UnityEngine;
using UnityEngine.UI;

public class RingLerp : MonoBehaviour
{
    public Image segment;
    public Image segmentB;

    Color lastColor;

    // Start is called before the first frame update
    void Start()
    {
        lastColor = segment.color;
    }

    public void HoverOn()
    {
        // Lerp with t 0.3 keeps 30% of the color, so red (1, 0, 0) becomes (1, 0.7, 0.7).
        segment.color = Color.Lerp(Color.white, lastColor, 0.3f);
        segmentB.color = Color.Lerp(Color.white, lastColor, 0.3f);
    }

    public void HoverGone()
    {
        // Lerp with t 1 returns lastColor exactly.
        segment.color = Color.Lerp(Color.white, lastColor, 1f);
        segmentB.color = Color.Lerp(Color.white, lastColor, 1f);
    }
}
