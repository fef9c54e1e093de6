using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The host's moves that several tests share.
static class Game
{
    /// <summary>
    /// Name of the active scene, which the tests compare against after each load.
    /// </summary>
    public static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>The player meets the scene's enemy; the first round's circles are out.</summary>
    public static NormalEnemy Fight(FieldScene scene)
    {
        Host.Step();
        FieldScene.Touch(scene.player, scene.spawn.gameObject);
        // Waiting 0.6 s lets the first round's circles come out before the enemy is looked up.
        Host.Run(0.6f);
        return GameObject.FindWithTag("Enemy").GetComponent<NormalEnemy>();
    }

    /// <summary>Presses the segment complementary to the active circle.</summary>
    public static void Hit(FieldScene scene)
    {
        scene.Press(FieldScene.Segment(GameObject.FindWithTag("ActiveHealth")));
        Host.Run(0.05f);
    }

    public static GameObject[] Circles() => Object.FindObjectsOfType<OnDestroyHealth>().Select(c => c.gameObject).ToArray();

    public static bool Exists(string name) => Object.FindObjectsOfType<Transform>().Any(t => t.gameObject.name == name);

    /// <summary>Answers the three rounds with `fits` answers of the self's colour, then another colour.</summary>
    public static void Negotiate(Negotiations negotiation, int fits)
    {
        // Rounds below `fits` get a fitting answer, so fits = 2 answers fit, fit, other.
        for (int round = 0; round < 3; round++) Answer(negotiation, round < fits);
    }

    public static void Answer(Negotiations negotiation, bool fit)
    {
        // Picks the first of the three slots whose private colour equals selfColor when fit is
        // true, or differs from it when fit is false. First throws if no slot qualifies.
        int answer = Enumerable.Range(1, 3).First(i => ((string)Private(negotiation, "chosenAnswerColor" + i) == negotiation.selfColor) == fit);
        new System.Action[] { negotiation.AnswerOne, negotiation.AnswerTwo, negotiation.AnswerThree }[answer - 1]();
        negotiation.Confirm();
    }

    /// <summary>
    /// Reads a private instance field by reflection. A misspelt name makes GetField return null,
    /// and GetValue then throws.
    /// </summary>
    public static object Private(object target, string field) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
}
