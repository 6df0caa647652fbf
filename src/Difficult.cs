/*
 * Raises lvldiff by one every DifSec seconds and shows it each frame; Enemy reads it as its
 * starting health.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Difficult : MonoBehaviour
{
    public Text difDisplay;
    public float lvldiff = 2;
    public float DifSec = 0.1f;
    void Start()
    {
        StartCoroutine(DifficultUp(DifSec));
    }
    void Update()
    {
        difDisplay.text = "Difficult " + lvldiff;
    }
    IEnumerator DifficultUp(float sec)
    {
        yield return new WaitForSeconds(sec);
        Dif();
    }
    void Dif()
    {
        lvldiff += 1;
        // Re-running Start schedules the next rise, so it loops forever: at DifSec 0.1 that is ten
        // levels per second.
        Start();
    }
}
