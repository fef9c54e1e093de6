/*
 * Boss retry screen: it shows the remaining infinitumTemp count, Retry spends one and fades back
 * to the stored bossScene, and GiveUp returns to Character Selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class RetryMenu : MonoBehaviour
{
    public Text infiNo;
    // Start is called before the first frame update
    void Start()
    {
        infiNo.text = "x" + SaveSystem.GetInt("infinitumTemp").ToString();
    }

    public void Retry()
    {
        SaveSystem.SetInt("infinitumTemp", SaveSystem.GetInt("infinitumTemp") - 1);

        Initiate.Fade(SaveSystem.GetString("bossScene"), Color.black, 1f);
    }

    public void GiveUp()
    {
        Initiate.Fade("Character Selection", Color.magenta, 1f);
    }
}
