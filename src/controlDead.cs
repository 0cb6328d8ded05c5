/*
 * Any key press resets the shared player state on playerSetting (full health, both learned flags
 * cleared), then returns to the menu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class controlDead : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        if(Input.anyKeyDown) {
            // A health of 1.0 fills the whole bar that hpAnimation draws.
            GameObject.Find("playerSetting").GetComponent<playerSettings>().healthPontsP1 = 1.0f;
            GameObject.Find("playerSetting").GetComponent<playerSettings>().learnedDoor = false;
            GameObject.Find("playerSetting").GetComponent<playerSettings>().learnedUntouch = false;
            SceneManager.LoadScene("menu");
        }
    }
}
