using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public float score;
    public Text scoreDisplay;
    void Update()
    {
        // Redrawn every frame so changes from Ability and Enemy show at once.
        scoreDisplay.text = "Score " + score;
    }
}
