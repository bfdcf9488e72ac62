/*
 * Places amount obstacle copies at random spots, and destroys every object tagged "obstacle" when
 * despawn is called.
 */
using UnityEngine;

public class SpawnObstacleScript : MonoBehaviour
{
    public Transform obstacle;
    public int amount;

    void Start()
    {
        spawn();
    }

    public void spawn()
    {
        for(int i = 0; i < amount; i++)
        {
            // Integer Random.Range excludes its maximum, so x runs from -7 to 6 and z from 20 to
            // 79.
            Instantiate(obstacle, new Vector3(Random.Range(-7, 7), 3, Random.Range(20, 80)), Quaternion.identity);
        }
    }

    public void despawn()
    {
        foreach(GameObject g in GameObject.FindGameObjectsWithTag("obstacle"))
        {
            Destroy(g);
        }
    }
}
