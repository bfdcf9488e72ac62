/*
 * Copies both slider values into static fields every frame so that they stay readable after scene
 * loads, and PlayerControlScript reads them.
 */
using UnityEngine;
using UnityEngine.UI;

public class PersistScript : MonoBehaviour
{
    public Slider difficultySlider;
    public Slider sensitivitySlider;

    public static float difficulty;
    public static float sensitivity;

    void Update()
    {
        difficulty = difficultySlider.value;
        sensitivity = sensitivitySlider.value;
    }
}
