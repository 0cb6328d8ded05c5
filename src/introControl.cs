/*
 * Any key press on the intro screen loads the pregame scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class introControl : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        if(Input.anyKeyDown) {
            SceneManager.LoadScene("pregame");
        }
    }
}
