/*
 * Tracks a water gatherer's health, kept between zero and maxHealth; at zero, the next Update
 * lowers the GameManager's gatherer count, clears its cap flag and destroys the object.
 */
using UnityEngine;

public class WaterGathererHealth : MonoBehaviour
{
    public int maxHealth = 25;
    public int currentHealth;

    private int Health
    {
        get { return currentHealth; }

    }
    public GameObject UIGameManager;
    GameManager gameManager;

    public void Start()
    {
        currentHealth = maxHealth;
        UIGameManager = GameObject.FindGameObjectWithTag("UI");
        gameManager = UIGameManager.GetComponent<GameManager>();
    }

    void Update()
    {
        // Checked in Update instead of in ChangeHealth, so removal waits until the next frame's
        // Update.
        if(currentHealth <= 0)
        {
            Debug.Log("waterGatherer destroyed");
            gameManager.waterGathererAmount--;
            gameManager.waterGathererMaxHit = false;
            Destroy(gameObject);
        }
    }
    public void ChangeHealth(int amount)
    {
        // With maxHealth 25 and health 10, a change of -15 gives 0 and +30 gives 25.
        currentHealth = Mathf.Clamp(currentHealth + amount, 0, maxHealth);
        Debug.Log(currentHealth + "/" + maxHealth);

    }
}
