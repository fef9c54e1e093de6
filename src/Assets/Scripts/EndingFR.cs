/*
 * Shows the rooms one at a time, three seconds each, setting the "room" animator flag for each
 * one, and after room 5 calls Initiate.Fade with "CH8-c". The rooms array needs at least six
 * entries.
 */
using UnityEngine;

public class EndingFR : MonoBehaviour
{
    public GameObject[] rooms;
    public int roomNo;

    void Start()
    {
        roomNo = 0;
        Ending();
    }

    void Ending()
    {
        if (roomNo == 6)
        {
            Initiate.Fade("CH8-c", Color.black, 1f);
        }
        else
        {
            foreach (GameObject items in rooms)
            {
                items.SetActive(false);
            }
            rooms[roomNo].SetActive(true);
            // For room 5 the flag is set on the RingBlack-tagged object instead of on the room.
            if (roomNo == 5)
            {
                GameObject.FindWithTag("RingBlack").GetComponent<Animator>().SetBool("room", true);
            }
            else
            {
                rooms[roomNo].GetComponent<Animator>().SetBool("room", true);
            }
            // Add raises roomNo and calls Ending again, so rooms 0 to 5 take 18 seconds before the
            // fade.
            Invoke("Add", 3f);
        }
        
    }

    void Add()
    {
        roomNo++;
        Ending();
    }
}
