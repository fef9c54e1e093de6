/*
 * Saves chapterNo as progress and fades to Character Selection. FinishedChapter also copies
 * infinitumTemp into infinitum and runs on any 2D trigger entry, or 3 s after ChapterIlluEnd shows
 * the Respawn canvas. Final saves progress only and fades to white.
 */
using UnityEngine;

public class FinishChapter : MonoBehaviour
{
    public int chapterNo;

    public void FinishedChapter()
    {


        SaveSystem.SetInt("progress", chapterNo);

        SaveSystem.SetInt("infinitum", SaveSystem.GetInt("infinitumTemp"));

        SaveSystem.SaveToDisk();
        Initiate.Fade("Character Selection", Color.black, 0.5f);
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {

        FinishedChapter();
    }

    void ChapterIlluEnd()
    {
        GameObject.FindWithTag("Respawn").GetComponent<Canvas>().enabled = true;
        Invoke("FinishedChapter", 3f);
    }

    public void Final()
    {
        SaveSystem.SetInt("progress", chapterNo);

        SaveSystem.SaveToDisk();
        Initiate.Fade("Character Selection", Color.white, 0.2f);

    }

}
