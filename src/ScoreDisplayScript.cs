/*
 * Shows the spawner's current obstacle count as the score every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreDisplayScript : MonoBehaviour
{
    public Text score;
    public SpawnObstacleScript spawner;

    void Update()
    {
        score.text = "Score: " + spawner.amount.ToString();
    }
}
