using UnityEngine;

/// <summary>
/// The flag turns true only when Start runs. Before that it keeps its Inspector value.
/// </summary>
public class SetMagenta : MonoBehaviour
{
    public bool mag;
    // Start is called before the first frame update
    void Start()
    {
        mag = true;
    }
}
