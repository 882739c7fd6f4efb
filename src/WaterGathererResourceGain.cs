/*
 * Adds water to the GameManager every five seconds and refreshes its text display; Update starts
 * one coroutine at a time, using collectWater as a flag that the coroutine resets when it
 * finishes.
 */
using UnityEngine;
using System.Collections;
using TMPro;

public class WaterGathererResourceGain : MonoBehaviour
{
    public int waterGathererWaterGeneration = 15;

    public int waterGathererWaterCost = 50;

    public bool collectWater = true;
    public GameObject UIGameManager;
    
    GameManager gameManager;

    void Start()
    {
        UIGameManager = GameObject.FindGameObjectWithTag("UI");
        gameManager = UIGameManager.GetComponent<GameManager>();
    }
    private void Update()
    {
        if(collectWater == true)
        {
            // Cleared before starting so later frames don't launch overlapping coroutines.
            collectWater = false;
            StartCollectingWater();
        }
    }

    void StartCollectingWater()
    {
        StartCoroutine(WaterGainPerSeconds());
    }

    IEnumerator WaterGainPerSeconds()
    {
        yield return new WaitForSeconds(5);
        gameManager.water += waterGathererWaterGeneration;
        gameManager.waterDisplayNumber.text = gameManager.water.ToString();
        collectWater = true;
    }
}
