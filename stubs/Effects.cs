// Plain stand-ins of two render assets that the game switches but this host cannot draw:
// the glitch image effect (a behaviour on the main camera) and SleekRender's settings asset.
using UnityEngine;

public class GlitchEffect : MonoBehaviour { }

namespace SleekRender
{
    public class SleekRenderSettings : ScriptableObject { }
}
