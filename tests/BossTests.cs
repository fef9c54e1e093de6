using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BossTests
{
    [Fact]
    public void BossNJTurnsTheRingAndGivesWayToSRJMAt94()
    {
        var scene = new FieldScene();
        scene.enemyPrefab.GetComponent<NormalEnemy>().trueHealth = 95;
        scene.enemyPrefab.AddComponent<BossNJ>();
        Game.Fight(scene);
        Assert.True(scene.self.bossFight);
        Assert.NotEqual(Quaternion.identity, scene.ring.transform.localRotation);
        Assert.Equal("CH2-a", Game.Scene);

        Game.Hit(scene);
        Assert.Equal("SR-JM", Game.Scene);
    }

    [Fact]
    public void BossTHShowsAnIllustrationThenItsSoulEscapesAndTheTriggerMovesAway()
    {
        var scene = new FieldScene();
        scene.enemyPrefab.GetComponent<NormalEnemy>().trueHealth = 995;
        BossTH th = scene.enemyPrefab.AddComponent<BossTH>();
        (th.soul, th.illu_1) = (scene.soul, Host.Prefab("Illustration"));
        Game.Fight(scene);
        GameObject trigger = new GameObject("Trigger") { tag = "EnemyTrigger" };
        Game.Hit(scene);

        Assert.False(scene.ring.activeSelf);
        Assert.True(Game.Exists("Illustration(Clone)"));
        Assert.Empty(Object.FindObjectsOfType<SoulCaught>());
        Host.Run(2.1f);
        Assert.False(Game.Exists("Illustration(Clone)"));
        Assert.Single(Object.FindObjectsOfType<SoulCaught>());
        Assert.True(trigger.transform.position.x < 0f);
    }

    [Fact]
    public void BossRingPatternsBlinkPulseAndSpin()
    {
        var scene = new FieldScene();
        scene.enemyPrefab.AddComponent<RingBlink>();
        BossJM jm = scene.enemyPrefab.AddComponent<BossJM>();
        (jm.minSize, jm.maxSize, jm.speed) = (0.5f, 0.6f, 1);
        Game.Fight(scene);
        bool hidden = false;
        for (int i = 0; i < 80; i++, Host.Step()) hidden |= !scene.ring.activeSelf;

        Assert.True(hidden);
        Assert.True(scene.ring.activeSelf);
        Assert.InRange(scene.ring.transform.localScale.x, 0.5f, 0.6f);
        Assert.NotEqual(Quaternion.identity, scene.ring.transform.rotation);
    }

    [Fact]
    public void AColourAtZeroInABossFightIsGameOverUnlessTheFinalBossSpendsAnInfinitum()
    {
        var scene = new FieldScene();
        Host.Step();
        SelfManager self = scene.self;
        (self.bossFight, self.finalBoss, self.infinitumCount, self.healthGreen) = (true, true, 1, 0);
        self.UpdateHealth();
        Assert.Equal((2, 0, "0"), (self.healthGreen, self.infinitumCount, scene.infinitumText.text));
        Assert.Null(scene.goText.text);

        self.healthGreen = 0;
        self.UpdateHealth();
        Assert.Equal("Game Over", scene.goText.text);
        Assert.False(scene.gameOver.boss);

        self.finalBoss = false;
        self.UpdateHealth();
        Assert.True(scene.gameOver.boss);
    }
}
