/*
 * Loads scenes either at once by build index, or by name through a black fade at the rate set in
 * speed.
 */
using UnityEngine;

public class SceneManagement : MonoBehaviour
{
    public float speed;

    public void LoadByIndex(int sceneIndex)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(sceneIndex);
    }

    public void LoadByString(string sceneName)
    {
        Initiate.Fade(sceneName, Color.black, speed);
    }
}
