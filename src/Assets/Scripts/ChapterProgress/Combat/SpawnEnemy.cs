/*
 * Starts an encounter when the Player enters this trigger. It vibrates the device, switches the
 * music through the tagged MusicManager, and spawns one random enemy from availableEnemies, placed
 * distance units along x from the trigger.
 */
using UnityEngine;

public class SpawnEnemy : MonoBehaviour
{
    public GameObject[] availableEnemies;
    public float distance;

    Vector3 positionTrigger;
    GameObject protectRing;
    GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        protectRing = player.GetComponent<BattleManager>().protectRing;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            Handheld.Vibrate();
            //Play the song
            GameObject.FindWithTag("MM").GetComponent<MusicManager>().EnterBattle();
            //Randomised enemies
            GameObject enemy = availableEnemies[Random.Range(0, availableEnemies.Length)];
            //Enemy spawn position
            positionTrigger = gameObject.transform.position;
            positionTrigger.x = gameObject.transform.position.x + distance;
            Instantiate(enemy, positionTrigger, Quaternion.identity);

            // While a Tutorial Enemy exists, the trigger stays and the ring stays off, so each
            // entry spawns another enemy. Otherwise the ring is shown and the trigger removes
            // itself.
            if (GameObject.FindWithTag("Tutorial Enemy") == null)
            {
                protectRing.SetActive(true);
                Destroy(gameObject);

            }
        }
       

    }
}
