using UnityEngine;
using UnityEngine.SceneManagement;

public class Scenes : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void loadMenuScene()
    {

        // Both scene names must match scenes added to the build settings.
        SceneManager.LoadScene("Menu");
    }

    public void loadGameScene()
    {
        SceneManager.LoadScene("Game");
    }
}
