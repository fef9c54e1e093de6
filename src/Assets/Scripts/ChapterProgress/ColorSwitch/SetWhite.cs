using UnityEngine;

/// <summary>
/// The flag turns true only when Start runs. Before that it keeps its Inspector value.
/// </summary>
public class SetWhite : MonoBehaviour
{
    public bool white;
    // Start is called before the first frame update
    void Start()
    {
        white = true;
    }
}
