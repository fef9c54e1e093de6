/*
 * Staying adds the room number of the Respawn-tagged NextFearRoom to fullRooms and hides that
 * room's stay object.
 */
using System.Collections.Generic;
using UnityEngine;

public class CharacterChange : MonoBehaviour
{
    public List<int> fullRooms = new List<int>();

    public void Staying()
    {
        NextFearRoom fearRoom = GameObject.FindWithTag("Respawn").GetComponent<NextFearRoom>();
        fullRooms.Add(fearRoom.roomNo);
        fearRoom.stay.SetActive(false);
    }
}
