using UnityEngine;

/// <summary>
/// RingBlue checks only whether this component is present. It never reads the flag value.
/// </summary>
public class SetYellow : MonoBehaviour
{
    public bool yellow;
    // Start is called before the first frame update
    void Start()
    {
        yellow = true;
    }
}
