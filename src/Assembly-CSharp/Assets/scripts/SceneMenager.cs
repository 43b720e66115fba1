/*
 * Loads the Menu or Game scene by name, or quits the application, each through a public method.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SceneMenager : MonoBehaviour
{
    public void SceneMenu()
    {
        SceneManager.LoadScene("Menu");
    }
    public void SceneGame()
    {
        SceneManager.LoadScene("Game");
    }
    public void QuitGame()
    {
        Application.Quit();
    }
}
