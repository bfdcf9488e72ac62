/*
 * Pushes the player's rigidbody forward, and sideways on "a" and "d", in FixedUpdate. Update and
 * collisions reset the run through the shared SpawnObstacleScript. Reaching z 90 raises the
 * obstacle count by one, while falling below y -5 or hitting an obstacle sets it back to 1. Each
 * reset puts the player back at the start with zero velocity, then despawns and respawns the
 * obstacles.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerControlScript : MonoBehaviour
{
    public SpawnObstacleScript spawner;
    public Rigidbody rb;
    public int standardForwardForce;
    public int sideForce;

    void Update()
    {
        if(transform.position.z >= 90)
        {
            Debug.Log("You finish!");
            transform.position = new Vector3(0, 2, -10);
            rb.velocity = new Vector3(0, 0, 0);
            spawner.amount++;
            // Despawn must run before spawn so that the tag search finds only the old obstacles.
            spawner.despawn();
            spawner.spawn();
        }

        if(transform.position.y < -5)
        {
            Debug.Log("You fall!");
            transform.position = new Vector3(0, 2, -10);
            rb.velocity = new Vector3(0, 0, 0);
            spawner.amount = 1;
            spawner.despawn();
            spawner.spawn();
        }

        if(Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene(0);
        }
    }

    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime gives the fixed step. A difficulty of 0.5 makes the
        // forward push 1.5 times standardForwardForce.
        rb.AddForce(0, 0, standardForwardForce*(1 + PersistScript.difficulty)*Time.deltaTime, ForceMode.VelocityChange);
        if(Input.GetKey("a"))
        {
            rb.AddForce(-sideForce*(1 + PersistScript.sensitivity) * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }
        if(Input.GetKey("d"))
        {
            rb.AddForce(sideForce * (1 + PersistScript.sensitivity) * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if(collision.collider.tag == "obstacle")
        {
            Debug.Log("You crash!");
            transform.position = new Vector3(0, 2, -10);
            rb.velocity = new Vector3(0, 0, 0);
            spawner.amount = 1;
            spawner.despawn();
            spawner.spawn();
        }
    }
}
