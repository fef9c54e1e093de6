/*
 * Shows a game-over state and waits for a click to leave it. DoGameOver, also called on any 3D
 * trigger entry, fills the tagged GOText and sets gameOver, after which Update keeps the camera
 * glitch on. On a boss stage with retries left in "infinitumTemp", the click stores bossStage and
 * goes to the Infinitum scene; in every other case it fades to Character Selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOver : MonoBehaviour
{
    bool gameOver;
    Text gameOverText;

    public SleekRender.SleekRenderSettings sleekRenderSettings;

    float counter;

    public bool boss;
    public string bossStage;

    private GlitchEffect glitch;
    // Start is called before the first frame update
    void Start()
    {
        gameOver = false;

        glitch = Camera.main.GetComponent<GlitchEffect>();

        counter = 0f;
    }

    private void OnTriggerEnter(Collider other)
    {
        DoGameOver();
    }


    // Update is called once per frame
    void Update()
    {
        if(gameOver)
        {
            counter += Time.deltaTime;
            glitch.enabled = true;
            // Clicks in the first second after the game over are ignored.
            if ((Input.GetMouseButtonDown(0))&&(counter >= 1f))
            {
                if (boss)
                {
                    if(SaveSystem.GetInt("infinitumTemp") > 0)
                    {
                        SaveSystem.SetString("bossScene", bossStage);
                        Initiate.Fade("Infinitum", Color.black, 1f);

                    }
                    else
                    {
                        Initiate.Fade("Character Selection", Color.magenta, 1f);

                    }

                }
                else
                {
                    Initiate.Fade("Character Selection", Color.magenta, 1f);
                }

                glitch.enabled = false;
            }
        }
    }

    public void DoGameOver()
    {
        gameOver = true;
        gameOverText = GameObject.FindWithTag("GOText").GetComponent<Text>();
        gameOverText.text = "Game Over";



    }


}
