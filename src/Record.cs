/*
 * Keeps the best score in PlayerPrefs under the key "highcore", saving whenever the current score
 * beats it, and displays it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Record : MonoBehaviour
{
    public Score s;
    int highscore;
    public Text Highscore;

    void Start()
    {
        s = FindObjectOfType<Score>();
    }

    void Update()
    {
        Highscore.text = "Highscore " + highscore;

        int savedHighscore = PlayerPrefs.GetInt("highcore");
        // The float score is truncated, so 7.9 becomes 7.
        int score = (int)s.score;
        if (score > savedHighscore)
        {
            PlayerPrefs.SetInt("highcore", score);
            savedHighscore = score;
        }
        highscore = savedHighscore;
    }
}
