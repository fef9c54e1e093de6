using UnityEngine;

/// <summary>
/// The flag turns true only when Start runs. Before that it keeps its Inspector value.
/// </summary>
public class SetCyan : MonoBehaviour
{
    public bool cyan;
    // Start is called before the first frame update
    void Start()
    {
        cyan = true;
    }
}
