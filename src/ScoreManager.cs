/*
 * Shows the shared static scoreCount as a whole number each frame, after Start resets it to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    public static ScoreManager scoreManager;
    public static float scoreCount;

    public Text scoreText;

    private void Start()
    {
        scoreCount = 0;
    }

    // Update is called once per frame
    void Update()
    {
        scoreText.text = scoreCount.ToString("0");
    }
}
