/*
 * Tracks the tree's health and loads the GameOver scene once it reaches zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TreeHP : MonoBehaviour
{
    public int maxHealth = 100;

    public int currentHealth;

    public bool treeAlive = true;

    private int Health
    {
        get
        {
            return currentHealth;
        }
        
    }

    public void Start()
    {
        currentHealth = maxHealth;
    }

    void Update()
    {
        if (currentHealth <= 0)
        {
            Debug.Log("Tree Has Died");
            treeAlive = false;
        }

        if (treeAlive == false)
        {
            SceneManager.LoadScene("GameOver");
        }
    }

    public void ChangeHealth(int amount)
    {
        // Negative amounts deal damage and positive ones heal, e.g. 100 plus -30 gives 70, while
        // 90 plus 30 stops at maxHealth.
        currentHealth = Mathf.Clamp(currentHealth + amount, 0, maxHealth);
        
        Debug.Log(currentHealth.ToString() + "/" + maxHealth.ToString());
    }
}
