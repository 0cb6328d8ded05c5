/*
 * Each frame, sets this UI bar's width to 1920 times player one's health from playerSetting, with
 * the height fixed at 90.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class hpAnimation : MonoBehaviour
{
    private RectTransform healthPlayer1Bar;
    private float healthPlayer1;
    private int heightBar = 90;

    private void Start()
    {
        healthPlayer1Bar = GetComponent<RectTransform>();
    }

    private void Update()
    {
        healthPlayer1 = GameObject.Find("playerSetting").GetComponent<playerSettings>().healthPontsP1;
        // For example, a health of 0.5 gives a bar of 960 by 90.
        healthPlayer1Bar.sizeDelta = new Vector2(1920 * healthPlayer1, heightBar);
    }
}
