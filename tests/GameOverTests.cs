/*
 * Drives game over through a FieldScene and checks where the player ends up. A boss fight with an
 * infinitum saved goes through CH2-a to the Infinitum scene and then to a retry of the boss. Any
 * other game over leads to Character Selection. A timer that runs out triggers game over too.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameOverTests
{
    [Fact]
    public void GameOverInABossFightWithAnInfinitumLeadsToARetryOfTheBoss()
    {
        var scene = new FieldScene();
        (scene.gameOver.boss, scene.gameOver.bossStage) = (true, "CH2-boss");
        SaveSystem.SetInt("infinitum", 1);
        Host.Step();
        scene.gameOver.DoGameOver();
        Host.Step();
        GlitchEffect glitch = scene.mainCamera.GetComponent<GlitchEffect>();
        Assert.Equal("Game Over", scene.goText.text);
        Assert.True(glitch.enabled);

        // Two clicks are needed. The first leaves for CH2-a; the second, after a further second of
        // running, loads Infinitum, where the main camera's glitch effect is off again.
        FieldScene.Click();
        Host.Step();
        Assert.Equal("CH2-a", Game.Scene);
        Host.Run(1f);
        FieldScene.Click();
        Host.Step();
        Assert.Equal("Infinitum", Game.Scene);
        Assert.False(glitch.enabled);
        Assert.Equal("CH2-boss", SaveSystem.GetString("bossScene"));

        RetryMenu retry = FieldScene.Make<RetryMenu>("Retry");
        retry.infiNo = FieldScene.Make<Text>("Count");
        Host.Step();
        // With infinitum saved as 1, the retry menu's count reads x1, and after Retry the
        // infinitumTemp value is 0.
        Assert.Equal("x1", retry.infiNo.text);
        retry.Retry();
        Host.Step();
        Assert.Equal("CH2-boss", Game.Scene);
        Assert.Equal(0, SaveSystem.GetInt("infinitumTemp"));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void GameOverWithoutABossOrWithoutAnInfinitumLeadsToCharacterSelection(bool boss)
    {
        var scene = new FieldScene();
        // Runs once with boss false and once with boss true but no infinitum set here; both end in
        // Character Selection with bossScene left empty.
        scene.gameOver.boss = boss;
        Host.Step();
        scene.gameOver.DoGameOver();
        Host.Run(1.1f);
        FieldScene.Click();
        Host.Step();
        Assert.Equal("Character Selection", Game.Scene);
        Assert.Equal("", SaveSystem.GetString("bossScene"));
    }

    [Fact]
    public void ATimerRunningOutIsGameOverAndGivingUpLeavesTheRetry()
    {
        var scene = new FieldScene();
        Timer timer = FieldScene.Make<Timer>("Timer");
        timer.gameObject.AddComponent<Text>();
        timer.time = 1f;
        // The timer starts at 1. After 0.9 the game-over text is still null; after another 0.2,
        // 1.1 in all, it reads Game Over.
        Host.Run(0.9f);
        Assert.Null(scene.goText.text);
        Host.Run(0.2f);
        Assert.Equal("Game Over", scene.goText.text);

        RetryMenu retry = FieldScene.Make<RetryMenu>("Retry");
        // GiveUp is given the timer's own Text as its count field and still leads to Character
        // Selection.
        retry.infiNo = timer.GetComponent<Text>();
        retry.GiveUp();
        Host.Step();
        Assert.Equal("Character Selection", Game.Scene);
    }
}
