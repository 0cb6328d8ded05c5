/*
 * Entering the trigger shows the banner and marks untouch as learned, and leaving hides the banner
 * but keeps the flag set.
 */
using UnityEngine;

public class learnUntouch : MonoBehaviour
{
    [SerializeField] GameObject magicBanner;

    void OnTriggerEnter2D()
    {
        Debug.Log("learn untouch");
        magicBanner.SetActive(true);

        GameObject.Find("playerSetting").GetComponent<playerSettings>().learnedUntouch = true;
    }

    void OnTriggerExit2D() {
        magicBanner.SetActive(false);
    }
}
