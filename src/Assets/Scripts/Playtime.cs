using UnityEngine;
using UnityEngine.UI;

public class Playtime : MonoBehaviour
{
    float playtime;
    Text timeText;
    // Start is called before the first frame update
    void Start()
    {
        timeText = gameObject.GetComponent<Text>();
        // Saves every 10 s, so up to 10 s of play since the last save can be lost.
        InvokeRepeating("SaveTime", 10f, 10f);
        playtime = SaveSystem.GetFloat("playtime");

    }

    // Update is called once per frame
    void Update()
    {
        playtime += Time.deltaTime;

        // Shows seconds with two decimals, e.g. "Playtime: 125.40".
        timeText.text = "Playtime: " + playtime.ToString("F2");
    }

    void SaveTime()
    {
        SaveSystem.SetFloat("playtime", playtime);
    }
}
