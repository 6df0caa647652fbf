/*
 * Spends five points of the shared Score to destroy every object tagged Enemy when the button is
 * clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ability : MonoBehaviour
{
    public Score s;
    public Button Button;

    void Start()
    {
        s = FindObjectOfType<Score>();
        Button.onClick.AddListener(OnButtonClick);
    }
  
    void OnButtonClick()
    {
        //Killing all enemies
        if (s.score >= 5)
        {
            GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("Enemy");

            foreach (GameObject g in gameObjects)
            {
                // Destroyed directly rather than through Death, so these kills add no score.
                Destroy(g);
            }
            s.score -= 5;
        }
    }

}
