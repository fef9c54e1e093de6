/*
 * Holds a flag that White sets and WhiteNot clears.
 */
using UnityEngine;

public class RingWhite : MonoBehaviour
{
    public bool white;
    
    public void White()
    {
        white = true;
    }

    public void WhiteNot()
    {
        white = false;
    }
}
