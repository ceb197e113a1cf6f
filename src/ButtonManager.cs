using System;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;

/// <summary>
/// Advances the story on Space once the current clip has reached its last frame, and opens or
/// closes the keyword console from any scene.
/// </summary>
public class ButtonManager : MonoBehaviour
{
    private Scene currentScene;
    public VideoPlayer videoPlayer;
    private bool isFinish;

    // Start is called before the first frame update
    void Start()
    {
        // Cached once, so every check in Update compares against the scene this object was loaded
        // in.
        currentScene = SceneManager.GetActiveScene();
    }

    // Update is called once per frame
    void Update()
    {
        // The clip counts as finished only at its last frame, frameCount - 1; "Accueil" is excluded
        // because it has no story clip to wait for.
        if (currentScene.name != "Accueil" && !isFinish && videoPlayer.frame == (long)videoPlayer.frameCount - 1)
        {   
            if (Input.GetKeyDown(KeyCode.Space))
            {   
                // Scenes not listed here ignore Space, so their next step must come from a choice
                // button.
                if (currentScene.name == "Intro")
                {
                    SceneManager.LoadScene("2", LoadSceneMode.Single);
                }
                else if (currentScene.name == "4")
                {
                    SceneManager.LoadScene("5", LoadSceneMode.Single);
                }
                else if (currentScene.name == "8")
                {
                    SceneManager.LoadScene("9", LoadSceneMode.Single);
                }
                else if (currentScene.name == "10" || currentScene.name == "7")
                {
                    SceneManager.LoadScene("8", LoadSceneMode.Single);
                }
                else if (currentScene.name == "17")
                {
                    SceneManager.LoadScene("18", LoadSceneMode.Single);
                }
                else if (currentScene.name == "14")
                {
                    SceneManager.LoadScene("15", LoadSceneMode.Single);
                }
                else if (currentScene.name == "21" || currentScene.name == "24")
                {
                    SceneManager.LoadScene("22", LoadSceneMode.Single);
                }
                else if (currentScene.name == "22")
                {
                    SceneManager.LoadScene("23", LoadSceneMode.Single);
                }
                else if (currentScene.name == "5" || currentScene.name == "9" || currentScene.name == "18" || currentScene.name == "15" || currentScene.name == "23")
                {
                    // These scenes close a branch, so Space leads to "End" from each of them.
                    SceneManager.LoadScene("End", LoadSceneMode.Single);
                }
                
            }
        }

        if (Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl))
        {
            // Loaded additively so the story scene keeps playing underneath, and only when it is
            // not open already, so that one Escape closes it.
            if (!SceneManager.GetSceneByName("Scene-testCMD").isLoaded)
                SceneManager.LoadScene("Scene-testCMD", LoadSceneMode.Additive);
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Unloads the console scene by name; Escape is checked even when no console is open.
            SceneManager.UnloadSceneAsync("Scene-testCMD");
        }

    }

    public void StartButton() 
    {
        SceneManager.LoadScene("Intro", LoadSceneMode.Single);
    }
    
    public void IgnoreIntro()
    {
        // Sets the frame to the last one, frameCount - 1, the same end condition Update tests, so
        // the intro counts as finished and Space can advance at once.
        videoPlayer.frame = (long)videoPlayer.frameCount - 1;
    }
}
