using UnityEngine;

/// <summary>
/// The flag turns true only when Start runs. Before that it keeps its Inspector value.
/// </summary>
public class SetGreen : MonoBehaviour
{
    public bool green;
    // Start is called before the first frame update
    void Start()
    {
        green = true;
    }
}
