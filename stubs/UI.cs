// Stand-in of Unity's UI, video and scene management (Text, Image, VideoPlayer, SceneManager):
// plain replacements that keep what the scripts set.
using UnityEngine.SceneManagement;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color = Color.black;
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>Nothing to load here: the video plays at once.</summary>
        public void Prepare() { }
        public void Play() => isPlaying = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; }
        public int buildIndex { get; }

        public Scene(string name, int buildIndex) => (this.name, this.buildIndex) = (name, buildIndex);
    }

    public static class SceneManager
    {
        internal static Scene active;

        public static Scene GetActiveScene() => active;

        /// <summary>At the end of the frame every scene object that DontDestroyOnLoad did not keep goes, and the scene is active.</summary>
        public static void LoadScene(string sceneName) => Host.Load(sceneName);
        public static void LoadScene(int sceneBuildIndex) => Host.Load(Host.scenes[sceneBuildIndex]);
    }
}
