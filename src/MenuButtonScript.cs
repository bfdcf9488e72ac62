/*
 * Public handlers that load a scene by build index (0, 1 or 2) or exit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuButtonScript : MonoBehaviour
{
    public void play()
    {
        SceneManager.LoadScene(1);
    }

    public void option()
    {
        SceneManager.LoadScene(2);
    }

    public void main()
    {
        SceneManager.LoadScene(0);
    }

    public void quit()
    {
        // In the editor this call has no effect.
        Application.Quit();
    }
}
