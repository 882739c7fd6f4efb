using UnityEngine;

/// <summary>
/// Spawns one enemy per frame until enemyCount reaches totalEnemiesPerWave, then waits for the
/// count to reach zero.
/// </summary>
public class Spawner : MonoBehaviour
{
    [SerializeField] private GameObject basicEnemy;

    public int enemyCount = 5;

    public int waveNumber, totalEnemiesPerWave, enemiesDestroyed;

    public float timeBetweenWaves;

    public bool spawningWave;

    void Start()
    {
        spawningWave = true;
    }

    void Update()
    {
        if (spawningWave == true && enemyCount < totalEnemiesPerWave) // if the wave is not fully spawned starts spawning
        {
            SpawnEnemies();
        }

        if (enemyCount >= totalEnemiesPerWave && spawningWave == true) // if the correct amount of enemies are spawned it ends the wave
        {
            spawningWave = false;
        }
        
        // This check must run before the reset below, which would replace a zero count before it
        // is seen.
        if (spawningWave == false  && enemyCount == 0) // counts when the enemies are destroyed and starts the next wave
        {
            StartNextWave();
            spawningWave = true;
        }

        if (enemyCount <= 0) // resets the enemy count
        {
            enemyCount = totalEnemiesPerWave; 
        }
    }

    void SpawnEnemies() // spawns the monsters on both sides of the map
    {
        // Integer Range excludes the upper bound, so this gives 1 or 2, an even left/right split.
        if (Random.Range(1, 3) == 1)
        {
            Instantiate(basicEnemy, new Vector3(Random.Range(-13, -16), Random.Range(-5.0f, 5.0f), 0f), Quaternion.identity);
        }
        else
        {
            Instantiate(basicEnemy, new Vector3(Random.Range(13, 16), Random.Range(-5.0f, 5.0f), 0f), Quaternion.identity);
        }
        enemyCount++;
    }

    void StartNextWave() // starts next wave
    {
        waveNumber++;
        // For example, a wave of 10 makes the next one 15.
        totalEnemiesPerWave = totalEnemiesPerWave + 5;
        SpawnEnemies();
    }
}
