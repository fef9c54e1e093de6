/*
 * Holds a black flag that Black sets and BlackNot clears.
 */
using UnityEngine;

public class RingBlack : MonoBehaviour
{
    public bool black;

    public void Black()
    {
        black = true;
    }

    public void BlackNot()
    {
        black = false;
    }
}
