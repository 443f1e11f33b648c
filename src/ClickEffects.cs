using UnityEngine;

/// <summary>
/// The effect shown where a click lands; it hides itself once it has played.
/// </summary>
public class ClickEffects : MonoBehaviour
{
    public float playTime = 0.5f;
    public bool isPlaying;

    float time;

    public void Play()
    {
        gameObject.SetActive(true);
        GetComponent<Animator>().Play(0, -1, 0);
        isPlaying = true;
        time = 0;
    }

    void Update()
    {
        time += Time.deltaTime;
        if (isPlaying && time >= playTime)
        {
            isPlaying = false;
            gameObject.SetActive(false);
        }
    }
}
