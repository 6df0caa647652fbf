/*
 * Shows the lose screen whenever ten or more objects tagged Enemy exist, checked every frame.
 */
using UnityEngine;

public class Lose : MonoBehaviour
{
    [SerializeField]
    private GameObject LoseScreen;
    void Update()
    {
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("Enemy");
        if (gameObjects.Length >= 10)
        {
            LoseScreen.SetActive(true);
            Debug.Log("You lose");
        }
    }
}
