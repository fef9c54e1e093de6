/*
 * Shows one of several animation objects at a time, starting with the first, then switches to a
 * random one that may repeat.
 */
using System.Collections;
using UnityEngine;

public class SwapAnimations : MonoBehaviour
{
    public GameObject[] animations;
    int index;

    private void Awake()
    {
        index = 0;
        StartCoroutine(RandomAnim());
    }

    IEnumerator RandomAnim()
    {
        while (true)
        {
            animations[index].SetActive(true);
            // The integer overload of Random.Range excludes 6, so each wait is 3, 4 or 5 s.
            yield return new WaitForSeconds(Random.Range(3, 6));
            animations[index].SetActive(false);
            index = Random.Range(0, animations.Length);
        }
    }
}
