/*
 * Checks negotiation with a separated self. Three questions are answered through Game.Answer and
 * Game.Negotiate, which pick by comparing each answer's private colour with the self's colour. Two
 * or three answers in the self's colour reunite it, restoring health 2 and a white sprite; one
 * ends in game over. In the CH1-b tutorial the same outcome decides between finishing chapter 1
 * and going to CH1-c.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class NegotiationTests
{
    [Fact]
    public void AnsweringAsTheSelfWouldReunitesIt()
    {
        var scene = new FieldScene();
        Host.Step();
        (scene.self.self, scene.self.healthRed) = ("red", 0);
        scene.self.SeparateSelf();
        Host.Step();
        Negotiations negotiation = scene.negotiation;
        Assert.Equal(Color.red, scene.self.selfColor[0].GetComponent<SpriteRenderer>().color);
        Assert.False(scene.bg.activeSelf);

        foreach (string question in new[] { "What do you want?", "Why?", "No." })
        {
            Assert.Equal(question, negotiation.question.text);
            // Each round's three private answer colours are one each of blue, green and red in
            // some order. This is why Game.Answer can find both a fitting and a non-fitting
            // answer.
            Assert.Equal(new[] { "blue", "green", "red" }, Enumerable.Range(1, 3).Select(i => (string)Game.Private(negotiation, "chosenAnswerColor" + i)).OrderBy(c => c));
            Assert.False(string.IsNullOrEmpty(negotiation.answer_3_text.text));
            Game.Answer(negotiation, true);
        }
        Host.Run(1.1f);
        // Three fitting answers restore red health to 2, whiten the sprite and clear the separated
        // flag.
        Assert.Equal(2, scene.self.healthRed);
        Assert.Equal(Color.white, scene.self.selfColor[0].GetComponent<SpriteRenderer>().color);
        Assert.False(scene.chara.separated);
    }

    [Theory]
    [InlineData(2, true, true)]
    [InlineData(1, false, true)]
    [InlineData(1, false, false)]
    public void TwoAnswersOfTheSelfsColourReuniteAndFewerAreGameOver(int fits, bool reunited, bool choosing)
    {
        var scene = new FieldScene();
        Host.Step();
        (scene.self.self, scene.self.healthBlue) = ("blue", 0);
        scene.self.SeparateSelf();
        Host.Step();
        // When not choosing, one fitting answer is picked and Confirm is called three times in
        // all, so the two later rounds get no new choice. This ends in game over, as fits 1 does.
        if (choosing) Game.Negotiate(scene.negotiation, fits);
        else
        {
            Game.Answer(scene.negotiation, true);
            scene.negotiation.Confirm();
            scene.negotiation.Confirm();
        }
        Host.Run(1.1f);

        Assert.Equal(reunited ? 2 : 0, scene.self.healthBlue);
        Assert.Equal(reunited ? Color.white : Color.blue, scene.self.selfColor[1].GetComponent<SpriteRenderer>().color);
        Assert.Equal(reunited ? "Alright." : "No.", scene.negotiation.question.text);
        Assert.Equal(!reunited, scene.chara.separated);
        // goText stays null when the self is reunited. Either way the negotiation object is hidden
        // and the background is shown again.
        Assert.Equal(reunited ? null : "Game Over", scene.goText.text);
        Assert.False(scene.negotiation.gameObject.activeSelf);
        Assert.True(scene.bg.activeSelf);
    }

    [Theory]
    [InlineData(2, "Alright.", "Character Selection", 1)]
    [InlineData(1, "You failed.", "CH1-c", 0)]
    public void TheTutorialNegotiationFinishesTheChapterOrFails(int fits, string answer, string next, int progress)
    {
        // The tutorial reuses the CH1-b negotiation object with FinishChapter for chapter 1 and
        // FirstNegotiation. Activating it turns off the camera's MouseCam and sets the self colour
        // to green.
        var scene = new FieldScene("CH1-b");
        GameObject tutorial = scene.negotiation.gameObject;
        tutorial.AddComponent<FinishChapter>().chapterNo = 1;
        tutorial.AddComponent<FirstNegotiation>();
        tutorial.SetActive(true);
        Host.Step();
        Assert.False(scene.mainCamera.GetComponent<MouseCam>().enabled);
        Assert.Equal("green", scene.negotiation.selfColor);

        Game.Negotiate(scene.negotiation, fits);
        Host.Step();
        Assert.Equal(answer, scene.negotiation.question.text);
        Assert.Equal(next, Game.Scene);
        Assert.Equal(progress, SaveSystem.GetInt("progress"));
    }
}
