using UnityEngine;

public class playerSettings : MonoBehaviour
{
    // Full health is 1.0; the health bar reads it as a fraction of its width.
    public float healthPontsP1 = 1.0f;
    public bool learnedDoor;
    public bool learnedUntouch;
}
