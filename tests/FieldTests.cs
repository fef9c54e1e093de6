using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FieldTests
{
    [Theory]
    [InlineData("CH2-a", 2, "3")]
    [InlineData("CH1-a", 1000, "0")]
    [InlineData("CH2-b", 1, "5")]
    public void AMapStartsWithItsHealthAndInfinitum(string map, int health, string infinitum)
    {
        var scene = new FieldScene(map);
        foreach (string key in new[] { "hp_Red", "hp_Green", "hp_Blue" }) SaveSystem.SetInt(key, 1);
        SaveSystem.SetInt("infinitum", 3);
        SaveSystem.SetInt("infinitumTemp", 5);
        Host.Step();
        Assert.Equal((health, health, health), (scene.self.healthRed, scene.self.healthGreen, scene.self.healthBlue));
        Assert.Equal($"red {health}, green {health}, blue {health}", scene.Health);
        Assert.Equal(infinitum, scene.infinitumText.text);
    }

    [Fact]
    public void AnInfinitumPickupIsCountedAndNextMapSavesTheHealth()
    {
        var scene = new FieldScene();
        Host.Step();
        GameObject infinitum = new GameObject("Infinitum") { tag = "Infinitum" };
        infinitum.AddComponent<BoxCollider2D>();
        FieldScene.Touch(scene.player, infinitum);
        Host.Step();
        Assert.True(infinitum == null);
        Assert.Equal("1", scene.infinitumText.text);
        Assert.Equal(1, SaveSystem.GetInt("infinitumTemp"));

        scene.self.healthRed = 1;
        Host.Run(0.3f);
        Assert.Equal("1", scene.hp[0].text);
        scene.self.NextMap();
        Assert.Equal((1, 2, 2), (SaveSystem.GetInt("hp_Red"), SaveSystem.GetInt("hp_Green"), SaveSystem.GetInt("hp_Blue")));
    }

    static TriggerManager Trigger(string text, string tag = "Untagged")
    {
        TriggerManager trigger = FieldScene.Make<TriggerManager>(text, tag);
        trigger.gameObject.AddComponent<BoxCollider2D>();
        trigger.showText = FieldScene.Make<Text>(text + " prompt");
        trigger.showText.text = text;
        trigger.answers = new GameObject(text + " answers");
        trigger.answers.SetActive(false);
        return trigger;
    }

    [Fact]
    public void FieldTriggersPromptInsideAndActOnAClick()
    {
        var scene = new FieldScene();
        TriggerManager xeno = Trigger("Xeno"), subway = Trigger("Enter subway");
        WalkBoundary boundary = FieldScene.Make<WalkBoundary>("Boundary");
        boundary.transform.position = new Vector3(-1f, 0f);
        boundary.gameObject.AddComponent<BoxCollider2D>();
        Host.Step();
        Assert.False(xeno.showText.enabled);
        FieldScene.Touch(scene.player, xeno.gameObject);
        Assert.True(xeno.showText.enabled);
        xeno.gameObject.SendMessage("OnMouseDown");
        Assert.True(xeno.answers.activeSelf);
        Host.Run(1.05f);
        Assert.False(xeno.answers.activeSelf);
        xeno.gameObject.SendMessage("OnTriggerExit2D");
        Assert.False(xeno.showText.enabled);

        scene.player.transform.position = new Vector3(-1.2f, 0f);
        FieldScene.Touch(scene.player, boundary.gameObject);
        Assert.Equal(-1f, scene.player.transform.position.x);

        scene.self.healthRed = 1;
        subway.gameObject.SendMessage("OnMouseDown");
        Host.Step();
        Assert.Equal("CH2-a", Game.Scene);
        FieldScene.Touch(scene.player, subway.gameObject);
        subway.gameObject.SendMessage("OnMouseDown");
        Host.Step();
        Assert.Equal("CH2-b", Game.Scene);
        Assert.Equal(1, SaveSystem.GetInt("hp_Red"));
    }

    [Fact]
    public void OnlyTheRightDoorEntersTheRoomAndAWrongOneFlashesRed()
    {
        var scene = new FieldScene();
        TriggerManager wrong = Trigger("Enter room"), right = Trigger("Enter room", "Respawn");
        Host.Step();
        FieldScene.Touch(scene.player, wrong.gameObject);
        wrong.gameObject.SendMessage("OnMouseDown");
        Host.Step();
        Assert.Equal(Color.red, wrong.showText.color);
        Host.Run(0.25f);
        Assert.Equal(Color.yellow, wrong.showText.color);
        Assert.Equal("CH2-a", Game.Scene);

        FieldScene.Touch(scene.player, right.gameObject);
        right.gameObject.SendMessage("OnMouseDown");
        Host.Step();
        Assert.Equal("SR-JK", Game.Scene);
    }

    [Fact]
    public void FearRoomsTurnBothWaysAndAFullRoundOffersARoomToStayIn()
    {
        var scene = new FieldScene();
        GameObject[] rooms = { new GameObject("Room 0"), new GameObject("Room 1"), new GameObject("Room 2") };
        TriggerManager stay = Trigger("Stay", "Hit");
        NextFearRoom next = FieldScene.Make<NextFearRoom>("Next room", "Respawn");
        (next.rooms, next.progressTalk, next.boundary, next.charaChoices) = (rooms, new GameObject("Talk"), new GameObject("Boundary"), new GameObject("Choices"));
        next.progressTalk.SetActive(false);
        PreviousRoom previous = FieldScene.Make<PreviousRoom>("Previous room");
        next.gameObject.AddComponent<BoxCollider2D>();
        previous.gameObject.AddComponent<BoxCollider2D>();
        Host.Step();
        Transform player = scene.player.transform;

        FieldScene.Touch(scene.player, next.gameObject);
        Assert.Equal((true, false, -7.5f), (rooms[0].activeSelf, rooms[2].activeSelf, player.position.x));
        FieldScene.Touch(scene.player, previous.gameObject);
        Assert.Equal((false, true, 7.5f), (rooms[0].activeSelf, rooms[2].activeSelf, player.position.x));
        Assert.False(next.progressTalk.activeSelf);
        FieldScene.Touch(scene.player, next.gameObject);
        Host.Step();
        Assert.True(rooms[0].activeSelf);
        Assert.True(next.progressTalk.activeSelf && next.charaChoices.activeSelf && stay.gameObject.activeSelf);
        Assert.True(next.boundary == null);
        Assert.True(stay.GetComponent<BoxCollider2D>().enabled);

        FieldScene.Touch(scene.player, stay.gameObject);
        stay.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(new[] { 0 }, scene.mainCamera.GetComponent<CharacterChange>().fullRooms);
        Assert.False(stay.gameObject.activeSelf);
        FieldScene.Touch(scene.player, next.gameObject);
        Assert.True(stay.gameObject.activeSelf);
        FieldScene.Touch(scene.player, previous.gameObject);
        Assert.False(stay.gameObject.activeSelf);
    }
}
