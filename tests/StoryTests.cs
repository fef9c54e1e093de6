/*
 * Walks through story scripts in a FieldScene by sending them their message names and running the
 * host for set times. Talks hold control and move the focus, and an illustration pauses the field
 * theme for about five seconds. The ending rooms show three seconds each, and the car scene leads
 * to CH5-b. The CH1-a tutorial fight and the soul catch switch ring parts, buttons and the next
 * step on and off.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoryTests
{
    [Fact]
    public void TalksHoldTheControlsAndAnIllustrationPausesTheMusic()
    {
        var scene = new FieldScene();
        // Focus and Dialogue are plain objects given only their tags; BeforeTalk and AfterTalk
        // move the first and show or hide the second.
        GameObject focus = new GameObject("Focus") { tag = "Focus" }, dialogue = new GameObject("Dialogue") { tag = "Dialogue" };
        Canvas illustration = FieldScene.Make<Canvas>("Illustration", "Hit");
        illustration.enabled = false;
        BoxCollider2D exit = FieldScene.Make<BoxCollider2D>("Exit", "Finish");
        exit.enabled = false;
        BeforeTalk before = FieldScene.Make<BeforeTalk>("Talk start");
        before.moveCamTo = new Vector3(2f, 0f);
        AfterTalk after = FieldScene.Make<AfterTalk>("Talk end");
        AudioSource illustrationMusic = after.gameObject.AddComponent<AudioSource>();
        Host.Step();
        // After one step, before any talk message, the character has no control and the ring is
        // hidden.
        Assert.False(scene.chara.canControl);
        Assert.False(scene.ring.activeSelf);

        before.gameObject.SendMessage("LookSomewhere");
        // LookSomewhere moves the focus to moveCamTo's x of 2 and opens the dialogue.
        // AfterDialogueNoEnemy moves it back to 0, closes the dialogue and gives control back.
        Assert.Equal((2f, true, true), (focus.transform.position.x, dialogue.activeSelf, scene.chara.talking));
        after.gameObject.SendMessage("AfterDialogueNoEnemy");
        Assert.Equal((0f, false, false, true), (focus.transform.position.x, dialogue.activeSelf, scene.chara.talking, scene.chara.canControl));

        after.gameObject.SendMessage("ShowIllu4");
        Assert.Equal((false, true, true), (scene.fieldTheme.isPlaying, illustrationMusic.isPlaying, illustration.enabled));
        // ShowIllu4 swaps the field theme for the AudioSource on the talk-end object. After 5.05
        // both are swapped back, the illustration closes and the Exit collider tagged Finish is
        // enabled.
        Host.Run(5.05f);
        Assert.Equal((true, false, false, true), (scene.fieldTheme.isPlaying, illustrationMusic.isPlaying, illustration.enabled, exit.enabled));

        after.gameObject.SendMessage("Savior");
        Host.Step();
        Assert.Equal("CH1-b2", Game.Scene);
    }

    [Fact]
    public void TheEndingRoomsShowThreeSecondsEachThenTheLastChapterEnds()
    {
        FieldScene.Begin("CH8-b");
        // Six rooms: the first shows at once with its room flag set, and each later room follows
        // three seconds on, so room 5 is up by 15.1 in all. The black ring's room flag is then
        // set, and 3 more seconds load CH8-c.
        GameObject[] rooms = Enumerable.Range(0, 6).Select(i => FieldScene.Make<Animator>("Room " + i).gameObject).ToArray();
        Animator ring = FieldScene.Make<Animator>("Black ring", "RingBlack");
        FieldScene.Make<EndingFR>("Ending").rooms = rooms;
        Host.Step();
        Assert.True(rooms[0].activeSelf && rooms[0].GetComponent<Animator>().GetBool("room"));
        Assert.False(rooms[1].activeSelf);
        Host.Run(3.1f);
        Assert.True(rooms[1].activeSelf && !rooms[0].activeSelf);
        Host.Run(12f);
        Assert.True(rooms[5].activeSelf && ring.GetBool("room"));
        Assert.Equal("CH8-b", Game.Scene);
        Host.Run(3f);
        Assert.Equal("CH8-c", Game.Scene);
    }

    [Fact]
    public void HoppingInTheCarEndsTheMusicAndLeadsToCH5b()
    {
        var scene = new FieldScene();
        HopInTheCar car = FieldScene.Make<HopInTheCar>("Car");
        BoxCollider2D door = car.gameObject.AddComponent<BoxCollider2D>();
        door.enabled = false;
        (car.illu_5, car.firew) = (Host.Prefab("Illustration 5"), new GameObject("Fireworks"));
        car.firew.SetActive(false);
        Host.Step();
        car.gameObject.SendMessage("Fireworks");
        Host.Step();
        // Fireworks removes the scene's music manager and shows the fireworks. The door collider
        // is on 4 seconds later, and CH5-b loads about 3 seconds after GetIn.
        Assert.True(scene.music == null && car.firew.activeSelf);
        Host.Run(4f);
        Assert.True(door.enabled);
        car.gameObject.SendMessage("GetIn");
        Assert.True(Game.Exists("Illustration 5(Clone)"));
        Host.Run(3.05f);
        Assert.Equal("CH5-b", Game.Scene);
    }

    [Fact]
    public void TheTutorialFightIsAllRedAndHidesTheRingPartsUntilTheDummyGoes()
    {
        var scene = new FieldScene("CH1-a");
        scene.ring.SetActive(true);
        GameObject dialogue = new GameObject("Dialogue") { tag = "Dialogue" };
        Image[] parts = { FieldScene.Make<Image>("Part 1"), FieldScene.Make<Image>("Part 2") };
        TutorialEnemy tutorial = FieldScene.Make<TutorialEnemy>("Tutorial", "Finish");
        tutorial.ringParts = parts.Select(p => p.gameObject).ToArray();
        (scene.enemyPrefab.tag, scene.enemyPrefab.GetComponent<NormalEnemy>().enabled) = ("Tutorial Enemy", false);
        scene.enemyPrefab.AddComponent<DisableRingParts>();
        Host.Step();
        FieldScene.Touch(scene.player, scene.spawn.gameObject);
        Host.Run(0.6f);
        GameObject dummy = GameObject.FindWithTag("Tutorial Enemy");
        Assert.Empty(Game.Circles());
        Assert.NotNull(GameObject.FindWithTag("EnemyTrigger"));

        tutorial.gameObject.SendMessage("StartEnemy");
        Host.Run(0.1f);
        // StartEnemy puts out three red circles, hides the dialogue and both ring parts, and
        // removes the EnemyTrigger object.
        Assert.Equal(new[] { "Red", "Red", "Red" }, Game.Circles().Select(FieldScene.Colour));
        Assert.False(dialogue.activeSelf || parts[0].enabled || parts[1].enabled);
        Assert.Null(GameObject.FindWithTag("EnemyTrigger"));

        // A trueHealth of 1 lets one Game.Hit finish the dummy; once it is gone, both ring parts
        // show again.
        dummy.GetComponent<NormalEnemy>().trueHealth = 1;
        Game.Hit(scene);
        Host.Run(1.5f);
        Assert.True(dummy == null);
        Assert.True(parts[0].enabled && parts[1].enabled);
    }

    [Fact]
    public void TheTutorialSoulWakesFliesOffAndItsCatchShowsTheNextStep()
    {
        var scene = new FieldScene("CH1-a");
        GameObject dialogue = new GameObject("Dialogue") { tag = "Dialogue" }, next = new GameObject("Next"), button = new GameObject("Button");
        SoulTutorialII soul = FieldScene.Make<SoulTutorialII>("Soul");
        (soul.next, soul.gameObject.AddComponent<BoxCollider2D>().enabled) = (next, false);
        soul.gameObject.AddComponent<AudioSource>();
        soul.gameObject.AddComponent<SoulFlying>();
        soul.gameObject.AddComponent<SoulTutorial>();
        InstSoulTut intro = FieldScene.Make<InstSoulTut>("Soul intro");
        EnableBut enable = FieldScene.Make<EnableBut>("Enable");
        (intro.soul, enable.button) = (soul.gameObject, button);
        next.SetActive(false);
        button.SetActive(false);
        Host.Step();
        intro.gameObject.SendMessage("DoIt");
        // DoIt wakes the soul: its collider is on after 1.05, and 2 seconds later it moves more
        // than 2 units in half a second.
        Host.Run(1.05f);
        Assert.True(soul.GetComponent<BoxCollider2D>().enabled);
        Host.Run(2f);
        float x = soul.transform.position.x;
        Host.Run(0.5f);
        Assert.True(soul.transform.position.x > x + 2f);

        // Catching the soul through OnMouseDown destroys it and shows the next object.
        soul.gameObject.SendMessage("OnMouseDown");
        Host.Step();
        Assert.True(soul == null && next.activeSelf);
        // MouseCam is turned off first so the check can see Enable turn it back on, along with
        // showing the button and hiding the dialogue.
        scene.mainCamera.GetComponent<MouseCam>().enabled = false;
        enable.gameObject.SendMessage("Enable");
        Assert.True(button.activeSelf && scene.mainCamera.GetComponent<MouseCam>().enabled && !dialogue.activeSelf);
    }
}
