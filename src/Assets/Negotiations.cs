/*
 * Runs a three-round dialogue in which the player picks one of three answers per round. Each
 * answer slot is tagged red, green or blue, and its text is drawn at random from that color's pool
 * for the current round's question. Begin or BeginFirst resets the counters and calls
 * Conversation, which shuffles the three colors onto the slots. AnswerOne, AnswerTwo and
 * AnswerThree record the picked slot's color, and Confirm tallies it, then either advances the
 * round or, after round 3, judges the result. Success needs at least two picks matching selfColor
 * and restores that color's health through SelfManager. Failure leads to the player's game over,
 * or in the tutorial to a fade into another scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Negotiations : MonoBehaviour
{
    /// <summary>
    /// Compared against the slot colors, so it must be exactly "red", "green" or "blue" for any
    /// success branch in Confirm to be reachable.
    /// </summary>
    public string selfColor;

    public Text question;
    public Text answer_1_text, answer_2_text, answer_3_text;

    /// <summary>
    /// answer holds the picked slot from 1 to 3, with 0 meaning none yet; round runs from 1 to 3
    /// and selects both the question and which line pools are used.
    /// </summary>
    int answer, round;

    /// <summary>
    /// Color of the currently highlighted answer; it is null until a slot is picked, and Confirm
    /// then counts nothing for that round.
    /// </summary>
    string chosenAnswerColor;

    /// <summary>
    /// Color given to each answer slot by the latest Conversation call; the Answer methods copy one
    /// of these into chosenAnswerColor.
    /// </summary>
    string chosenAnswerColor1, chosenAnswerColor2, chosenAnswerColor3;

    /// <summary>
    /// Tally of confirmed picks per color across the three rounds; two of three matching selfColor
    /// is the pass mark.
    /// </summary>
    int countRed, countGreen, countBlue;

    public GameObject indicator;
    /// <summary>
    /// Indicator's resting position, captured when a negotiation begins so Confirm can move the
    /// marker back after each pick.
    /// </summary>
    private Vector3 originalPos;
    public Transform position1, position2, position3;

    /// <summary>
    /// Background object that is hidden while negotiating and shown again on reunion or game over;
    /// it is set only by Begin, not by BeginFirst.
    /// </summary>
    GameObject bg;

    SelfManager returnHP;

    GameObject player;

    /// <summary>
    /// Set by BeginFirst and never cleared in this class; it switches Confirm to the tutorial
    /// outcomes.
    /// </summary>
    bool tutorialNeg;

    /// <summary>
    /// Round-1 pools answer "What do you want?"; each slot shows one random entry from its color's
    /// pool.
    /// </summary>
    private string[] answerToWhatRed = new string[]
    {"Shut up and come with me.",
    "Stop wasting our time.",
    "Seriously?!",
    "You, obviously.",
    "Not to go insane, maybe?"};

    private string[] answerToWhatGreen = new string[]
    {"We need to fix our imbalance.",
    "You need me.", "You sound a bit gloomy.",
    "Us to go back to how we're supposed to be.",
    "To start freshly anew, how about that?"};

    private string[] answerToWhatBlue = new string[]
    {"Please, I need your help.",
    "Please...",
    "I come in peace, a'ight?",
    "Your safety.",
    "For you to trust me again.",
    "Because there's no 'me' without you."};


    /// <summary>
    /// Round-2 pools answer "Why?".
    /// </summary>
    private string[] answerToWhyRed = new string[]
    {"Because we have to go!",
    "You don't need a damn explanation, just trust me.",
    "You're getting on my nerves.",
    "This has got to be the 100th time I've to explain how this shit works...",
    "Let's cut this short - just come with me."};

    private string[] answerToWhyGreen = new string[]
    {"Because you're mine.",
    "You're nothing without me.",
    "Come with me, I'll buy you something delicious.",
    "So that I can protect us both.",
    "Because we've fallen out of sync."};

    private string[] answerToWhyBlue = new string[]
    {"Because I need you.",
    "Won't you listen to me?",
    "H-huh?",
    "Because there's no 'me' without you.",
    "You're me, I'm you."};


    /// <summary>
    /// Round-3 pools answer "No.".
    /// </summary>
    private string[] answerToNoRed = new string[]
    {"I told you to come with me.",
    "Come on!",
    "Hey, hey... watch your tone.",
    "No? No freaking way!",
    "Don't. You. Dare."};

    private string[] answerToNoGreen = new string[]
    {"We can overcome this together.",
    "Let's try this again.",
    "You know it's not natural for us to be separated...",
    "Look into my eyes.",
    "Don't act so immature."};

    private string[] answerToNoBlue = new string[]
    { "Chillax.",
    "Calm down.",
    "I don't want you to be out here on your own... it's dangerous.",
    "Don't do this to me...",
    "Okay... let's take it easy, yeah?"};



    private void Start()
    {
        // Looks up the Player only when one exists, so player and returnHP stay null in scenes
        // without it.
        if (GameObject.FindWithTag("Player") != null)
        {
            player = GameObject.FindWithTag("Player");

            returnHP = GameObject.FindWithTag("Player").GetComponent<SelfManager>();
        }

    }
    /// <summary>
    /// Tutorial entry point: the same reset as Begin, but it sets tutorialNeg and leaves the
    /// background untouched.
    /// </summary>
    public void BeginFirst()
    {
        tutorialNeg = true;
        answer = 0;
        round = 1;
        countRed = 0;
        countGreen = 0;
        countBlue = 0;
        originalPos = indicator.transform.position;

        question.text = "What do you want?";
        Conversation();
    }

    public void Begin()
    {
        // Hides the background; Reunite and the game-over branch turn it back on.
        bg = GameObject.FindWithTag("BG");
        bg.SetActive(false);

        answer = 0;
        round = 1;
        countRed = 0;
        countGreen = 0;
        countBlue = 0;
        originalPos = indicator.transform.position;

        question.text = "What do you want?";

        Conversation();
    }

    void Conversation()
    {
        // Clears the previous round's pick, so a Confirm with no new selection adds nothing.
        answer = 0;
        chosenAnswerColor = null;
        // Round 1 keeps the question already set by Begin or BeginFirst.
        if (round == 2)
        {
            question.text = "Why?";
        }
        else if (round == 3)
        {
            question.text = "No.";
        }

        // Draws the three colors without replacement, so each slot gets a different one. For
        // example, the first draw from 3 picks green, the second from the remaining 2 picks red,
        // and the last slot takes blue.
        List<string> Colors = new List<string>();
        Colors.Add("red");
        Colors.Add("green");
        Colors.Add("blue");

        string color1 = Colors[Random.Range(0, Colors.Count)];
        Colors.Remove(color1);
        string color2 = Colors[Random.Range(0, Colors.Count)];
        Colors.Remove(color2);
        string color3 = Colors[Random.Range(0, Colors.Count)];
        Colors.Remove(color3);

        // Each helper records its slot's color and fills that slot's text from the pool for the
        // current round.
        switch (color1)
        {
            case "red":
                RedAnswers1();
                break;
            case "green":
                GreenAnswers1();
                break;
            case "blue":
                BlueAnswers1();
                break;
        }

        switch (color2)
        {
            case "red":
                RedAnswers2();
                break;
            case "green":
                GreenAnswers2();
                break;
            case "blue":
                BlueAnswers2();
                break;
        }

        switch (color3)
        {
            case "red":
                RedAnswers3();
                break;
            case "green":
                GreenAnswers3();
                break;
            case "blue":
                BlueAnswers3();
                break;
        }
    }

    /// <summary>
    /// Selecting only highlights the answer; nothing is counted until Confirm, so picking again
    /// before confirming replaces the choice.
    /// </summary>
    public void AnswerOne()
    {
        answer = 1;
        chosenAnswerColor = chosenAnswerColor1;
        indicator.transform.position = position1.position;
    }


    public void AnswerTwo()
    {
        answer = 2;
        chosenAnswerColor = chosenAnswerColor2;
        indicator.transform.position = position2.position;
    }


    public void AnswerThree()
    {
        answer = 3;
        chosenAnswerColor = chosenAnswerColor3;
        indicator.transform.position = position3.position;
    }


    /// <summary>
    /// Counts the current pick, then either starts the next round or, once round 3 is confirmed,
    /// decides the outcome. For example, with selfColor "blue", picks of blue, red and blue give
    /// countBlue 2 and a reunion, while blue, red and green give 1 and fail.
    /// </summary>
    public void Confirm()
    {
        indicator.transform.position = originalPos;

        switch (chosenAnswerColor)
        {
            case "red":
                countRed++;
                break;
            case "green":
                countGreen++;
                break;
            case "blue":
                countBlue++;
                break;
        }
        if (round >= 3)
        {
            // Only the count for selfColor matters here. Success sets that color's health to 2
            // before reuniting.
            if ((selfColor == "red") && (countRed >= 2))
            {
                returnHP.healthRed = 2;
                Reunite();
                
            }
            else if ((selfColor == "green") && (countGreen >= 2))
            {
                // In the tutorial, a green pass ends the chapter through the FinishChapter on this
                // same GameObject instead of reuniting.
                if (tutorialNeg)
                {
                    question.text = "Alright.";

                    answer_1_text.text = null;
                    answer_2_text.text = null;
                    answer_3_text.text = null;

                    gameObject.GetComponent<FinishChapter>().FinishedChapter();
                }
                else
                {
                    returnHP.healthGreen = 2;
                    Reunite();

                }
            }
            else if ((selfColor == "blue") && (countBlue >= 2))
            {
                returnHP.healthBlue = 2;
                Reunite();

            }
            else
            {
                // Any other result fails. The tutorial fades to scene "CH1-c"; otherwise the panel
                // closes, the background returns and the player's GameOver starts.
                if (tutorialNeg)
                {
                    question.text = "You failed.";
                    Initiate.Fade("CH1-c", Color.black, 0.2f);

                }
                else
                {
                    GameOver go = player.GetComponent<GameOver>();
                    gameObject.SetActive(false);
                    bg.SetActive(true);
                    go.DoGameOver();
                }
            }

        }
        else
        {
            // Rounds 1 and 2 just advance; Conversation then puts up the next question and fresh
            // answers.
            round++;
            Conversation();
        }

    }

    /// <summary>
    /// Ends a successful negotiation. It starts the reunion coroutine on the player's
    /// CharaController, clears the answers, closes this panel, shows the background again and marks
    /// the character as no longer separated.
    /// </summary>
    void Reunite()
    {
        CharaController taeController = player.GetComponent<CharaController>();

        question.text = "Alright.";
        taeController.StartCoroutine(taeController.ReuniteEffects());


        answer_1_text.text = null;
        answer_2_text.text = null;
        answer_3_text.text = null;

        gameObject.SetActive(false);
        bg.SetActive(true);
        taeController.separated = false;

    }

    /// <summary>
    /// The nine answer helpers differ only in slot and color. The slot number picks which text and
    /// chosenAnswerColor field are written, the color picks the pool, and round picks the
    /// question's pool. A round outside 1 to 3 leaves the text unchanged but still sets the color.
    /// </summary>
    void RedAnswers1()
    {
        chosenAnswerColor1 = "red";

        if(round == 1)
        {
            // Random.Range with int bounds excludes the upper bound, so any index from 0 to
            // Length-1 can be chosen.
            string whatRed = answerToWhatRed[Random.Range(0, answerToWhatRed.Length)];
            answer_1_text.text = whatRed;
        }
        else if(round == 2)
        {
            string whyRed = answerToWhyRed[Random.Range(0, answerToWhyRed.Length)];
            answer_1_text.text = whyRed;

        }
        else if(round == 3)
        {
            string noRed = answerToNoRed[Random.Range(0, answerToNoRed.Length)];
            answer_1_text.text = noRed;
        }
    }

    void RedAnswers2()
    {
        chosenAnswerColor2 = "red";

        if (round == 1)
        {
            string whatRed = answerToWhatRed[Random.Range(0, answerToWhatRed.Length)];
            answer_2_text.text = whatRed;
        }
        else if (round == 2)
        {
            string whyRed = answerToWhyRed[Random.Range(0, answerToWhyRed.Length)];
            answer_2_text.text = whyRed;

        }
        else if (round == 3)
        {
            string noRed = answerToNoRed[Random.Range(0, answerToNoRed.Length)];
            answer_2_text.text = noRed;
        }
    }

    void RedAnswers3()
    {
        chosenAnswerColor3 = "red";

        if (round == 1)
        {
            string whatRed = answerToWhatRed[Random.Range(0, answerToWhatRed.Length)];
            answer_3_text.text = whatRed;
        }
        else if (round == 2)
        {
            string whyRed = answerToWhyRed[Random.Range(0, answerToWhyRed.Length)];
            answer_3_text.text = whyRed;

        }
        else if (round == 3)
        {
            string noRed = answerToNoRed[Random.Range(0, answerToNoRed.Length)];
            answer_3_text.text = noRed;
        }
    }

    void GreenAnswers1()
    {
        chosenAnswerColor1 = "green";

        if (round == 1)
        {
            string whatGreen = answerToWhatGreen[Random.Range(0, answerToWhatGreen.Length)];
            answer_1_text.text = whatGreen;
        }
        else if (round == 2)
        {
            string whyGreen = answerToWhyGreen[Random.Range(0, answerToWhyGreen.Length)];
            answer_1_text.text = whyGreen;

        }
        else if (round == 3)
        {
            string noGreen = answerToNoGreen[Random.Range(0, answerToNoGreen.Length)];
            answer_1_text.text = noGreen;
        }
    }

    void GreenAnswers2()
    {
        chosenAnswerColor2 = "green";

        if (round == 1)
        {
            string whatGreen = answerToWhatGreen[Random.Range(0, answerToWhatGreen.Length)];
            answer_2_text.text = whatGreen;
        }
        else if (round == 2)
        {
            string whyGreen = answerToWhyGreen[Random.Range(0, answerToWhyGreen.Length)];
            answer_2_text.text = whyGreen;

        }
        else if (round == 3)
        {
            string noGreen = answerToNoGreen[Random.Range(0, answerToNoGreen.Length)];
            answer_2_text.text = noGreen;
        }
    }

    void GreenAnswers3()
    {
        chosenAnswerColor3 = "green";

        if (round == 1)
        {
            string whatGreen = answerToWhatGreen[Random.Range(0, answerToWhatGreen.Length)];
            answer_3_text.text = whatGreen;
        }
        else if (round == 2)
        {
            string whyGreen = answerToWhyGreen[Random.Range(0, answerToWhyGreen.Length)];
            answer_3_text.text = whyGreen;

        }
        else if (round == 3)
        {
            string noGreen = answerToNoGreen[Random.Range(0, answerToNoGreen.Length)];
            answer_3_text.text = noGreen;
        }
    }

    void BlueAnswers1()
    {
        chosenAnswerColor1 = "blue";

        if (round == 1)
        {
            string whatBlue = answerToWhatBlue[Random.Range(0, answerToWhatBlue.Length)];
            answer_1_text.text = whatBlue;
        }
        else if (round == 2)
        {
            string whyBlue = answerToWhyBlue[Random.Range(0, answerToWhyBlue.Length)];
            answer_1_text.text = whyBlue;

        }
        else if (round == 3)
        {
            string noBlue = answerToNoBlue[Random.Range(0, answerToNoBlue.Length)];
            answer_1_text.text = noBlue;
        }
    }

    void BlueAnswers2()
    {
        chosenAnswerColor2 = "blue";

        if (round == 1)
        {
            string whatBlue = answerToWhatBlue[Random.Range(0, answerToWhatBlue.Length)];
            answer_2_text.text = whatBlue;
        }
        else if (round == 2)
        {
            string whyBlue = answerToWhyBlue[Random.Range(0, answerToWhyBlue.Length)];
            answer_2_text.text = whyBlue;

        }
        else if (round == 3)
        {
            string noBlue = answerToNoBlue[Random.Range(0, answerToNoBlue.Length)];
            answer_2_text.text = noBlue;
        }
    }

    void BlueAnswers3()
    {
        chosenAnswerColor3 = "blue";

        if (round == 1)
        {
            string whatBlue = answerToWhatBlue[Random.Range(0, answerToWhatBlue.Length)];
            answer_3_text.text = whatBlue;
        }
        else if (round == 2)
        {
            string whyBlue = answerToWhyBlue[Random.Range(0, answerToWhyBlue.Length)];
            answer_3_text.text = whyBlue;

        }
        else if (round == 3)
        {
            string noBlue = answerToNoBlue[Random.Range(0, answerToNoBlue.Length)];
            answer_3_text.text = noBlue;
        }
    }
}
