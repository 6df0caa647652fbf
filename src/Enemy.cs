/*
 * A clickable enemy: each click costs one health, and at zero or below it is destroyed and adds
 * one score.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    Difficult difficult;
    Score s;
    float health;
    void Start()
    {
        s = FindObjectOfType<Score>();
        difficult = FindObjectOfType<Difficult>();
        // Copied once, so later difficulty rises do not affect an enemy already spawned.
        health = difficult.lvldiff;
    }
    public void Death()
    {
        if (health <= 0)
        {
            Destroy(this.gameObject);
            s.score += 1;
        }
    }
    private void OnMouseDown()
    {
        health--;
        Debug.Log("-HP" + health);
        Death();
    }
}
