/*
 * Entering the trigger shows the banner and marks the door skill as learned, and leaving hides the
 * banner but keeps the flag set.
 */
using UnityEngine;

public class learnDoor : MonoBehaviour
{
    [SerializeField] GameObject magicBanner;

    void OnTriggerEnter2D()
    {
        Debug.Log("learn");
        magicBanner.SetActive(true);
        
        GameObject.Find("playerSetting").GetComponent<playerSettings>().learnedDoor = true;
    }

    void OnTriggerExit2D() {
        magicBanner.SetActive(false);
    }
}
