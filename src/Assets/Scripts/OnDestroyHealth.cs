/*
 * Belongs to each enemy health point. When the point is destroyed while tagged Hit, it takes one
 * from the enemy's trueHealth, healthOrder and hitCountPerRound and calls the player's Attack.
 * Every frame it checks how far healthOrder has dropped since its round began, to decide whether
 * this point becomes the one tagged ActiveHealth. It also destroys itself once the enemy's
 * trueHealth is 0.
 */
using UnityEngine;

public class OnDestroyHealth : MonoBehaviour
{
    GameObject damagedEnemy;
    NormalEnemy substractHealth;

    /// <summary>
    /// healthOrder as read in Start; the layout loop in NormalEnemy finishes before Start runs, so
    /// this equals the round's health.
    /// </summary>
    int lastHealthOrder;

    GameObject player;
    CharaController taeController;

    private void Start()
    {
        // Relies on NormalEnemy.Awake having given the enemy the Enemy tag.
        damagedEnemy = GameObject.FindWithTag("Enemy");
        substractHealth = damagedEnemy.GetComponent<NormalEnemy>();

        lastHealthOrder = substractHealth.healthOrder;

        player = GameObject.FindWithTag("Player");
        taeController = player.GetComponent<CharaController>();
    }

    private void OnDestroy()
    {
        // Only a point destroyed while carrying the Hit tag counts as a hit; any other tag leaves
        // the counters alone.
        if (gameObject.tag == "Hit")
        {
            substractHealth.trueHealth--;
            substractHealth.healthOrder--;
            substractHealth.hitCountPerRound--;
            taeController.Attack();
        }
    }

    void Update()
    {
        // Removes the rest of the row once the enemy is beaten.
        if(substractHealth.trueHealth <= 0)
        {
            Destroy(gameObject);
        }

        // One hit since the round began: the point whose colour order equals lastHealthOrder - 1
        // takes the ActiveHealth tag. With health 4, the first hit drops healthOrder to 3, and the
        // point placed third, 0.7 right of the first active one, takes over. Each colour's order
        // field names a single position, so only the point of that colour placed there can match.
        if(substractHealth.healthOrder == lastHealthOrder - 1)
        {
            if(gameObject.tag == "HealthEYellow" && (lastHealthOrder - 1) == substractHealth.yellowOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthEGreen" && (lastHealthOrder - 1) == substractHealth.greenOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthECyan" && (lastHealthOrder - 1) == substractHealth.cyanOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthEBlue" && (lastHealthOrder - 1) == substractHealth.blueOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthEMagenta" && (lastHealthOrder - 1) == substractHealth.magOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthERed" && (lastHealthOrder-1) == substractHealth.redOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
        }

        else if(substractHealth.healthOrder == lastHealthOrder - 2)
        {
            if (gameObject.tag == "HealthEYellow" && (lastHealthOrder - 2) == substractHealth.yellowOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthEGreen" && (lastHealthOrder - 2) == substractHealth.greenOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthECyan" && (lastHealthOrder - 2) == substractHealth.cyanOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthEBlue" && (lastHealthOrder - 2) == substractHealth.blueOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthEMagenta" && (lastHealthOrder - 2) == substractHealth.magOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthERed" && (lastHealthOrder - 2) == substractHealth.redOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
        }

        else if (substractHealth.healthOrder == lastHealthOrder - 3)
        {
            if (gameObject.tag == "HealthEYellow" && (lastHealthOrder - 3) == substractHealth.yellowOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthEGreen" && (lastHealthOrder - 3) == substractHealth.greenOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthECyan" && (lastHealthOrder - 3) == substractHealth.cyanOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthEBlue" && (lastHealthOrder - 3) == substractHealth.blueOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthEMagenta" && (lastHealthOrder - 3) == substractHealth.magOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthERed" && (lastHealthOrder - 3) == substractHealth.redOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
        }

        else if (substractHealth.healthOrder == lastHealthOrder - 4)
        {
            if (gameObject.tag == "HealthEYellow" && (lastHealthOrder - 4) == substractHealth.yellowOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthEGreen" && (lastHealthOrder - 4) == substractHealth.greenOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthECyan" && (lastHealthOrder - 4) == substractHealth.cyanOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthEBlue" && (lastHealthOrder - 4) == substractHealth.blueOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthEMagenta" && (lastHealthOrder - 4) == substractHealth.magOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthERed" && (lastHealthOrder - 4) == substractHealth.redOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
        }
        else if (substractHealth.healthOrder == lastHealthOrder - 5)
        {
            if (gameObject.tag == "HealthEYellow" && (lastHealthOrder - 5) == substractHealth.yellowOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthEGreen" && (lastHealthOrder - 5) == substractHealth.greenOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthECyan" && (lastHealthOrder - 5) == substractHealth.cyanOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthEBlue" && (lastHealthOrder - 5) == substractHealth.blueOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthEMagenta" && (lastHealthOrder - 5) == substractHealth.magOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
            else if (gameObject.tag == "HealthERed" && (lastHealthOrder - 5) == substractHealth.redOrder)
            {
                gameObject.tag = "ActiveHealth";
            }
        }
    }
}
