// Replacement of the asset-store scene fader (Initiate.Fade): it loads the named scene; the fade
// itself is only drawn on screen, which this stand-in has not.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Initiate
{
    public static void Fade(string scene, Color col, float multiplier) => SceneManager.LoadScene(scene);
}
