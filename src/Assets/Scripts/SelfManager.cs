/*
 * Keeps the player's three colored health pools and the infinitum counter, loads them at scene
 * start from SaveSystem or from fixed values, and shows them on UI text. Ring scripts lower a pool
 * and then call UpdateHealth, which checks blue, green and red for zero in that order and then
 * refills the pool from infinitum, ends the game or spawns a colored soul. Clicking that soul
 * (SoulCaught) calls SeparateSelf, which opens the negotiation object with the same color. NextMap
 * stores the pools under the keys that LoadHealth reads in later scenes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SelfManager : MonoBehaviour
{
    public int infinitumCount;
    public Text infinitumText;
    public int healthRed;
    public int healthGreen;
    public int healthBlue;
    /// <summary>
    /// Color name of the depleted pool ("red", "green" or "blue"), set in UpdateHealth and read by
    /// SoulEscape and SeparateSelf to choose the tint.
    /// </summary>
    public string self;
    public GameObject negotiation;
    public GameObject[] selfColor;
    /// <summary>
    /// Scratch reference reused by each loop that tints the selfColor sprites.
    /// </summary>
    SpriteRenderer selfRenderer;
    public Text[] HPIndicator;
    public GameObject soul;
    GameObject catchSoul;
    [HideInInspector]
    public GameObject movement;
    public bool bossFight;
    public bool finalBoss;
    /// <summary>
    /// True when the active scene is in firstScenes; LoadHealth then starts every pool at 2 instead
    /// of reading saved values.
    /// </summary>
    bool startingMap;

    /// <summary>
    /// Scenes that begin a chapter; entering one copies the saved infinitum total into the working
    /// key and resets health.
    /// </summary>
    List<string> firstScenes = new List<string>
    {
        "CH2-a", "CH3-b", "CH4-a", "CH5-a", "CH6-a", "CH7-a", "CH8-a"
    };

    private void Start()
    {
        Scene scene = SceneManager.GetActiveScene();
        movement = GameObject.FindWithTag("Movement");
        // The first scene resets the working infinitum count to zero.
        if(scene.name == "CH1-a")
        {
            SaveSystem.SetInt("infinitumTemp", 0);
        }
        
        // This loop must run before LoadHealth, because LoadHealth reads startingMap.
        foreach(var i in firstScenes)
        {
            if(i == scene.name)
            {
                startingMap = true;
                SaveSystem.SetInt("infinitumTemp", SaveSystem.GetInt("infinitum"));
            }
        }

        // Read after the resets above, so a chapter start shows the copied total.
        infinitumCount = SaveSystem.GetInt("infinitumTemp");
        infinitumText.text = infinitumCount.ToString();

        LoadHealth();
        SetHandsToWhite();

        HPIndicator[0].text = healthRed.ToString();
        HPIndicator[1].text = healthGreen.ToString();
        HPIndicator[2].text = healthBlue.ToString();

        // Refreshes the labels every 0.3 s from the start, because UpdateHealth and the ring
        // scripts change the fields without updating the text.
        InvokeRepeating("KeepUpdatingHealth", 0, 0.3f);
    }

    void KeepUpdatingHealth()
    {
        HPIndicator[0].text = healthRed.ToString();
        HPIndicator[1].text = healthGreen.ToString();
        HPIndicator[2].text = healthBlue.ToString();
    }

    public void UpdateHealth()
    {
        Handheld.Vibrate();
        // Each call handles only the first empty pool in the order blue, green, red; with green
        // and red both at 0, only green is acted on.
        if(healthBlue == 0)
        {
            self = "blue";

            if(bossFight)
            {
                // In the final boss fight one infinitum refills the empty pool to 2, for example
                // infinitum 1 becomes 0 and blue goes back to 2; with none left the game ends.
                if(finalBoss)
                {
                    if (infinitumCount > 0)
                    {
                        healthBlue = 2;
                        infinitumCount--;
                        infinitumText.text = infinitumCount.ToString();
                    }
                    else
                    {
                        gameObject.GetComponent<GameOver>().DoGameOver();
                    }
                }
                else
                {
                    // Other boss fights flag the GameOver as a boss loss before ending the game.
                    gameObject.GetComponent<GameOver>().boss = true;
                    gameObject.GetComponent<GameOver>().DoGameOver();
                }
            }
            else
            {
                SoulEscape();
            }
        }
        else if (healthGreen == 0)
        {
            self = "green";

            if (bossFight)
            {
                if(finalBoss)
                {
                    if (infinitumCount > 0)
                    {
                        healthGreen = 2;
                        infinitumCount--;
                        infinitumText.text = infinitumCount.ToString();
                    }
                    else
                    {
                        gameObject.GetComponent<GameOver>().DoGameOver();
                    }
                }
                else
                {
                    gameObject.GetComponent<GameOver>().boss = true;
                    gameObject.GetComponent<GameOver>().DoGameOver();
                }
            }
            else
            {
                SoulEscape();
            }
        }
        else if (healthRed == 0)
        {
            self = "red";

            if (bossFight)
            {
                if(finalBoss)
                {
                    if (infinitumCount > 0)
                    {
                        healthRed = 2;
                        infinitumCount--;
                        infinitumText.text = infinitumCount.ToString();
                    }
                    else
                    {
                        gameObject.GetComponent<GameOver>().DoGameOver();
                    }
                }
                else
                {
                    gameObject.GetComponent<GameOver>().boss = true;
                    gameObject.GetComponent<GameOver>().DoGameOver();
                }
            }
            else
            {
                SoulEscape();
            }
        }

        // Runs after the branch above, so if all three pools are still zero the game ends, even
        // after a SoulEscape in the same call.
        if((healthBlue + healthGreen + healthRed) == 0)
        {
            gameObject.GetComponent<GameOver>().DoGameOver();
        }
    }

    void SoulEscape()
    {
        // Zeroes the NormalEnemy health on the first Enemy-tagged object and marks the character
        // separated before the soul appears.
        NormalEnemy normalEnemy = GameObject.FindWithTag("Enemy").GetComponent<NormalEnemy>();
        normalEnemy.trueHealth = 0;
        gameObject.GetComponent<CharaController>().separated = true;
        Handheld.Vibrate();
        // The soul spawns on the player's x at a fixed height of 2.5.
        Vector2 spawnpoint = new Vector2(gameObject.transform.position.x, 2.5f);
        var x = Instantiate(soul, spawnpoint, Quaternion.identity);
        var renderer = x.GetComponent<Renderer>();

        // Reading renderer.material gives this soul its own material copy, so the tint leaves the
        // shared asset unchanged.
        switch (self)
        {
            case "red":
                renderer.material.color = Color.red;
                break;
            case "blue":
                renderer.material.color = Color.blue;
                break;
            case "green":
                renderer.material.color = Color.green;
                break;
        }
    }

    public void SeparateSelf()
    {
        Handheld.Vibrate();
        negotiation.SetActive(true);
        gameObject.GetComponent<CharaController>().separated = true;

        // The negotiation gets the color before Begin is called, so it starts with the right
        // value.
        Negotiations neg = negotiation.GetComponent<Negotiations>();
        neg.selfColor = self;
        neg.Begin();

        // If self holds none of the three names, the hand sprites keep their current color.
        switch (self)
        {
            case "red":
                for(int i = 0; i < selfColor.Length; i++)
                {
                    selfRenderer = selfColor[i].GetComponent<SpriteRenderer>();
                    selfRenderer.color = Color.red;
                }
                break;
            case "blue":
                for (int i = 0; i < selfColor.Length; i++)
                {
                    selfRenderer = selfColor[i].GetComponent<SpriteRenderer>();
                    selfRenderer.color = Color.blue;
                }
                break;
            case "green":
                for (int i = 0; i < selfColor.Length; i++)
                {
                    selfRenderer = selfColor[i].GetComponent<SpriteRenderer>();
                    selfRenderer.color = Color.green;
                }
                break;
        }
    }

    /// <summary>
    /// A pickup is written to the working key at once, so it lasts through scene changes within the
    /// chapter; the next chapter start overwrites that key from the saved total.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.CompareTag("Infinitum"))
        {
            Destroy(other.gameObject);
            infinitumCount++;
            infinitumText.text = infinitumCount.ToString();
            SaveSystem.SetInt("infinitumTemp", infinitumCount);
        }
    }

    void LoadHealth()
    {
        // Build index 3 gives 1000 to each pool; this check comes first, so it takes priority over
        // startingMap.
        int currentBI = SceneManager.GetActiveScene().buildIndex;
        if (currentBI == 3)
        {
            healthRed = 1000;
            healthGreen = 1000;
            healthBlue = 1000;
        }
        else if (startingMap)
        {
            healthRed = 2;
            healthGreen = 2;
            healthBlue = 2;
        }
        else
        {
            // Mid-chapter scenes continue from the values last stored by NextMap or
            // TriggerManager.
            healthRed = SaveSystem.GetInt("hp_Red");
            healthGreen = SaveSystem.GetInt("hp_Green");
            healthBlue = SaveSystem.GetInt("hp_Blue");
        }
    }

    /// <summary>
    /// Must run before leaving a scene; otherwise the next non-starting scene loads whatever values
    /// were stored last.
    /// </summary>
    public void NextMap()
    {
        SaveSystem.SetInt("hp_Red", healthRed);
        SaveSystem.SetInt("hp_Green", healthGreen);
        SaveSystem.SetInt("hp_Blue", healthBlue);
    }

    /// <summary>
    /// Sets every hand sprite to white at scene start, undoing any tint from SeparateSelf.
    /// </summary>
    void SetHandsToWhite()
    {
        for (int i = 0; i < selfColor.Length; i++)
        {
            selfRenderer = selfColor[i].GetComponent<SpriteRenderer>();
            selfRenderer.color = Color.white;
        }
    }
}
