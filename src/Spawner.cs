/*
 * Every CreateSec seconds, spawns a wave of amountEnemies enemies, each using a random prefab at a
 * random spawn point. The coroutine waits, spawns, then starts itself again, so waves repeat
 * indefinitely.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class Spawner : MonoBehaviour
{
    public List<Transform> spawnPoints = new List<Transform>();

    public List<GameObject> enemyPrefabs = new List<GameObject>();

    public int amountEnemies = 10;

    public float CreateSec = 10f;

    void Start()
    {
        StartCoroutine(TimerCreate(CreateSec));
    }
    IEnumerator TimerCreate(float sec)
    {
        yield return new WaitForSeconds(sec);
        SpawnEnemies();
    }

    public void SpawnEnemies()
    {
        for (int i = 0; i < amountEnemies; i++)
        {
            var spawnPoint = GetRandomSpawnPoint();

            SpawnEnemy(spawnPoint);
        }
        StartCoroutine(TimerCreate(CreateSec));
    }

    Transform GetRandomSpawnPoint()
    {
        // Integer Random.Range excludes its maximum, so indices run from 0 to Count-1.
        return spawnPoints[Random.Range(0, spawnPoints.Count)];
    }

    GameObject SpawnEnemy(Transform spawnPoint)
    {
        return Instantiate(enemyPrefabs[Random.Range(0, enemyPrefabs.Count)], spawnPoint.position, spawnPoint.rotation);
    }
}
