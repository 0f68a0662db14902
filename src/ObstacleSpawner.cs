using UnityEngine;

/// <summary>
/// Spawns one random obstacle prefab at the spawner's position.
/// </summary>
public class ObstacleSpawner : Singleton<ObstacleSpawner>
{
    public GameObject[] obstacles;
    // Start is called before the first frame update
    void Start()
    {
        spawnObstacles();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void spawnObstacles()
    {
        // The int Range excludes the upper bound, so the index stays inside the array; an empty
        // array makes the indexing throw.
        int randomObstacle = Random.Range(0, obstacles.Length);
        Instantiate(obstacles[randomObstacle], transform.position, Quaternion.identity);
    }
}
