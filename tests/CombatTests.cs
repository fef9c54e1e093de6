using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests
{
    [Fact]
    public void WalkingIntoTheTriggerBringsAnEnemyAndTheBattleTheme()
    {
        var scene = new FieldScene();
        float expectedX = scene.spawn.transform.position.x + scene.spawn.distance;
        Transform player = scene.player.transform;
        (Input.mousePosition, Input.buttonHeld) = (new Vector3(Screen.width * 0.9f, 0f), true);
        Host.Run(0.5f);
        Assert.Equal(1, scene.chara.anim.GetInteger("TaeAnim"));
        Assert.True(player.position.x > 1f);
        FieldScene.Touch(scene.player, scene.spawn.gameObject);
        Host.Step();
        float stopped = player.position.x;
        Host.Run(0.5f);
        Assert.Equal(stopped, player.position.x);
        Assert.Equal(0, scene.chara.anim.GetInteger("TaeAnim"));

        GameObject enemy = GameObject.FindWithTag("Enemy");
        Assert.Equal(expectedX, enemy.transform.position.x);
        Assert.False(string.IsNullOrEmpty(scene.enemyName.text));
        Assert.True(scene.ring.activeSelf);
        Assert.Null(GameObject.FindWithTag("EnemyTrigger"));
        Assert.False(scene.chara.canControl);
        Assert.True(scene.battleTheme.isPlaying);
        Assert.False(scene.fieldTheme.isPlaying);
    }

    [Fact]
    public void InTheFirstLevelTheFieldThemeKeepsPlaying()
    {
        var scene = new FieldScene("CH1-a");
        Game.Fight(scene);
        Assert.True(scene.fieldTheme.isPlaying);
        Assert.False(scene.battleTheme.isPlaying);
    }

    [Fact]
    public void ClearingARoundHurtsTheEnemyAndStartsTheNextAtOnce()
    {
        var scene = new FieldScene();
        NormalEnemy enemy = Game.Fight(scene);
        GameObject[] round = Game.Circles();
        Assert.Equal(3, round.Select(FieldScene.Colour).Distinct().Count());
        Assert.Same(round.Last(), GameObject.FindWithTag("ActiveHealth"));

        for (int i = 0; i < 3; i++) Game.Hit(scene);

        Assert.Equal(3, enemy.trueHealth);
        Assert.True(scene.chara.anim.GetBool("Attack"));
        Assert.Equal(3, Game.Circles().Except(round).Count());
        Assert.Equal(4f, enemy.speed);
    }

    [Fact]
    public void EachSegmentDestroysOnlyItsComplementAndElseCostsItsColour()
    {
        var scene = new FieldScene();
        Host.Step();
        (string segment, System.Func<GameObject, Component> circle, int red, int green, int blue)[] ring =
        {
            ("Red", g => g.AddComponent<SetCyan>(), 1, 0, 0), ("Cyan", g => g.AddComponent<SetRed>(), 1, 0, 0),
            ("Green", g => g.AddComponent<SetMagenta>(), 0, 1, 0), ("Magenta", g => g.AddComponent<SetGreen>(), 0, 1, 0),
            ("Blue", g => g.AddComponent<SetYellow>(), 0, 0, 1), ("Yellow", g => g.AddComponent<SetBlue>(), 0, 0, 1),
        };
        foreach (var r in ring)
        {
            (scene.self.healthRed, scene.self.healthGreen, scene.self.healthBlue) = (5, 5, 5);
            GameObject white = new GameObject("White") { tag = "ActiveHealth" };
            white.AddComponent<SetWhite>();
            var log = new System.IO.StringWriter();
            System.Console.SetOut(log);
            scene.Press(r.segment);
            Assert.Equal("NOT " + r.segment.ToLower(), log.ToString().Trim());
            Assert.Equal((5 - r.red, 5 - r.green, 5 - r.blue), (scene.self.healthRed, scene.self.healthGreen, scene.self.healthBlue));
            Assert.Equal("ActiveHealth", white.tag);
            white.tag = "Untagged";

            GameObject circle = new GameObject("Circle") { tag = "ActiveHealth" };
            r.circle(circle);
            scene.Press(r.segment);
            Host.Step();
            Assert.True(circle == null, r.segment);
            Assert.Equal(5 - r.red, scene.self.healthRed);
        }
    }

    [Fact]
    public void AnUnclearedRoundSpeedsTheEnemyUpButNeverUnder07Seconds()
    {
        var scene = new FieldScene();
        scene.enemyPrefab.GetComponent<NormalEnemy>().speed = 1f;
        NormalEnemy enemy = Game.Fight(scene);
        GameObject[] spent = Game.Circles();
        Host.Run(0.5f);
        Assert.True(spent.All(c => c.GetComponent<SpriteRenderer>().color.r < 0.99f));
        Host.Run(0.5f);
        Assert.True(spent.All(c => c == null));
        Assert.Equal(0.9f, enemy.speed, 3);
        Host.Run(3f);
        Assert.Equal(0.7f, enemy.speed);
    }

    [Fact]
    public void ADefeatedEnemyFadesAndGoesAndTheFieldComesBack()
    {
        var scene = new FieldScene();
        NormalEnemy enemy = Game.Fight(scene);
        enemy.trueHealth = 1;
        Game.Hit(scene);

        Assert.Empty(Game.Circles());
        Assert.Equal(0f, enemy.GetComponent<SpriteRenderer>().color.a);
        Assert.True(Game.Exists("Defeated effect(Clone)"));
        Host.Run(1.4f);
        Assert.NotNull(GameObject.FindWithTag("Enemy"));
        Host.Run(0.1f);
        Assert.Null(GameObject.FindWithTag("Enemy"));
        Assert.Null(scene.enemyName.text);
        Assert.False(scene.ring.activeSelf);
        Assert.True(scene.chara.canControl);
        Assert.True(scene.fieldTheme.isPlaying);
        Assert.False(scene.battleTheme.isPlaying);
    }

    [Fact]
    public void AColourAtZeroFreesASoulThatIsCaughtByAClick()
    {
        var scene = new FieldScene();
        NormalEnemy enemy = Game.Fight(scene);
        scene.self.healthGreen = 1;
        scene.player.transform.position = new Vector3(30f, 0f);
        scene.Press(FieldScene.Segment(GameObject.FindWithTag("ActiveHealth")) == "Green" ? "Magenta" : "Green");
        Host.Step();

        Assert.Equal(0, enemy.trueHealth);
        Assert.True(scene.chara.separated);
        GameObject soul = Object.FindObjectsOfType<SoulCaught>().Single().gameObject;
        Assert.Equal(Color.green, soul.GetComponent<Renderer>().material.color);
        Vector3 start = soul.transform.position;
        Host.Run(0.4f);
        Assert.InRange(soul.transform.position.x, 23f, 37f);
        Host.Run(0.6f);
        Assert.NotEqual(start, soul.transform.position);

        soul.SendMessage("OnMouseDown");
        Host.Step();
        Assert.True(soul == null);
        Assert.True(scene.negotiation.gameObject.activeSelf);
        Assert.Equal("green", scene.negotiation.selfColor);
        Assert.Equal("What do you want?", scene.negotiation.question.text);
        Assert.Null(scene.timerText.text);
    }

    [Fact]
    public void ASoulNotCaughtIn20SecondsIsGameOver()
    {
        var scene = new FieldScene();
        Game.Fight(scene);
        scene.self.healthBlue = 1;
        scene.Press(FieldScene.Segment(GameObject.FindWithTag("ActiveHealth")) == "Blue" ? "Yellow" : "Blue");
        Host.Run(19.9f);
        Assert.Null(scene.goText.text);
        Host.Run(0.2f);
        Assert.Equal("Game Over", scene.goText.text);
    }
}
