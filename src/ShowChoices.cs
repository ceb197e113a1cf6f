using UnityEngine;
using UnityEngine.Video;

/// <summary>
/// Hides the "Choices" canvas until the clip ends, then shows it once.
/// </summary>
public class ShowChoices : MonoBehaviour
{
    public VideoPlayer videoPlayer;
    private Canvas CanvasObject;
    private bool isFinish;


    // Start is called before the first frame update
    void Start()
    {
        // Requires an object named "Choices" with a Canvas in the scene.
        CanvasObject = GameObject.Find("Choices").GetComponent<Canvas>();
        CanvasObject.enabled = false;

    }

    // Update is called once per frame
    void Update()
    {
        if (!isFinish && videoPlayer.frame == (long)videoPlayer.frameCount - 1)
        {
            // Set first so the canvas is enabled on one frame only and stays enabled afterwards.
            isFinish = true;
            CanvasObject.enabled = true;
        }
    }
}
