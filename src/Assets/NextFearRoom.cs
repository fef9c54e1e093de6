/*
 * Moves the player around a ring of room objects. Entering this trigger shows the next room and
 * places the player at x -7.5, while Previous shows the prior room at x 7.5. Both wrap around, and
 * both show the stay object only for rooms whose index is not in CharacterChange.fullRooms.
 */
using UnityEngine;

public class NextFearRoom : MonoBehaviour
{
    public GameObject[] rooms;
    public int roomNo;
    GameObject player;
    public GameObject progressTalk, boundary, charaChoices;
    bool progress;
    [HideInInspector] public GameObject stay;
    CharacterChange takenRooms;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        // Starts at -1 so the first trigger entry lands on room 0.
        roomNo = -1;
        progress = false;

        stay = GameObject.FindWithTag("Hit");
        stay.SetActive(false);

        takenRooms = Camera.main.GetComponent<CharacterChange>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        foreach (GameObject room in rooms) { room.SetActive(false); }

        roomNo++;

        // Passing the last room wraps to 0 and sets progress. Progress then stays true and
        // re-enables the progress objects on every later entry.
        if(roomNo >= rooms.Length)
        {
            progress = true;
            roomNo = 0;
        }
        player.transform.position = new Vector2(-7.5f, player.transform.position.y);
        rooms[roomNo].SetActive(true);


        if(progress)
        {
            progressTalk.SetActive(true);
            Destroy(boundary);
            charaChoices.SetActive(true);
            stay.SetActive(true);
            stay.GetComponent<BoxCollider2D>().enabled = true;

        }

        // Runs after the progress block, so a full room hides stay even right after progress
        // turned it on.
        if(takenRooms.fullRooms.Contains(roomNo))
        {
            stay.SetActive(false);
        }
        else
        {
            stay.SetActive(true);
        }

    }

    public void Previous()
    {
        foreach (GameObject room in rooms) { room.SetActive(false); }

        roomNo--;
        if(roomNo < 0)
        {
            roomNo = rooms.Length - 1;
        }
        rooms[roomNo].SetActive(true);
        player.transform.position = new Vector2(7.5f, player.transform.position.y);

        if (takenRooms.fullRooms.Contains(roomNo))
        {
            stay.SetActive(false);
        }
        else
        {
            stay.SetActive(true);
        }
    }
}
