/*
 * Turns typed commands into scene jumps. A word entered in the input field and confirmed with
 * Return loads the scene tied to that word. Start gives the field focus, and Update then checks
 * each frame for Return, reads the field text and walks a fixed chain of exact string matches.
 * Each match loads its scene in Single mode, which replaces every loaded scene, while text that
 * matches nothing does nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class testCMDgest : MonoBehaviour
{   

    public InputField mainInputField;
    private InputField inputfield;
    private bool InputFieldIsActive;

    // Start is called before the first frame update
    void Start()
    {
        // Focusing the field at start lets the player type straight away, without clicking it
        // first.
        mainInputField.ActivateInputField();
    }

    // Update is called once per frame
    void Update()
    {
        // Commands run only on the frame Return goes down, so holding the key does not repeat the
        // load.
        if (Input.GetKeyDown(KeyCode.Return))
        {
            String text = mainInputField.text;
            // Empty input is skipped, and unmatched text also loads nothing and stays in the
            // field.
            if (text != String.Empty)
            {
                // Matching is exact and case-sensitive, so "Reset" or "reset " with a trailing
                // space is ignored.
                if (text == "reset")
                {
                    // Single mode unloads all open scenes, this command scene included, so the
                    // target replaces the story scene rather than opening beside it.
                    SceneManager.LoadScene("Accueil", LoadSceneMode.Single);
                }
                else if (text == "showsms")
                {
                    SceneManager.LoadScene("3", LoadSceneMode.Single);
                }
                else if (text == "networkpublish")
                {
                    SceneManager.LoadScene("4", LoadSceneMode.Single);
                }
                else if (text == "blackmail")
                {
                    SceneManager.LoadScene("6", LoadSceneMode.Single);
                }
                else if (text == "continueblackmail")
                {
                    SceneManager.LoadScene("7", LoadSceneMode.Single);
                }
                else if (text == "selfpublishnetwork")
                {
                    SceneManager.LoadScene("10", LoadSceneMode.Single);
                }
                else if (text == "locatedevice")
                {
                    SceneManager.LoadScene("11", LoadSceneMode.Single);
                }
                else if (text == "directsend")
                {
                    SceneManager.LoadScene("13", LoadSceneMode.Single);
                }
                else if (text == "physicalmeeting")
                {
                    SceneManager.LoadScene("14", LoadSceneMode.Single);
                }
                else if (text == "imgnetworkpublish")
                {
                    SceneManager.LoadScene("16", LoadSceneMode.Single);
                }
                else if (text == "recallvictim")
                {
                    SceneManager.LoadScene("17", LoadSceneMode.Single);
                }
                else if (text == "networkstalk")
                {
                    SceneManager.LoadScene("20", LoadSceneMode.Single);
                }
                else if (text == "friendstechnic")
                {
                    SceneManager.LoadScene("21", LoadSceneMode.Single);
                }
                else if (text == "indirectmethod")
                {
                    SceneManager.LoadScene("24", LoadSceneMode.Single);
                }
            }

        }
    }
}
