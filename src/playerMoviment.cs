/*
 * Moves the player each physics step from the input axes, sets the Animator's speed, turns the
 * player to face horizontal input, and keeps them within bounds. FixedUpdate shares actualPosition
 * across its steps: Movement copies it from the transform, CameraLimit clamps it, and only then is
 * it written back, so an out-of-bounds position never reaches the transform.
 */
using UnityEngine;

public class playerMoviment : MonoBehaviour
{
    private Animator anim;

    [SerializeField]private float limitX;
    private float limitY;
    private Vector3 actualPosition;
    [SerializeField] public float playerSpeed = 0.1f;

    private string run = "speed";

    private float wallLimit = 4.1f;

    void Start() {
        anim = GetComponent<Animator>();

        // Takes off half the width so the player's edge stops at the limit; a limit of 8 with
        // scale 2 becomes 7.
        limitX -=  (transform.localScale.x/2);
        limitY = Camera.main.orthographicSize;
    }

    void FixedUpdate() {
        Movement();
        ControlAnimation();
        CameraLimit();

        transform.position = actualPosition;
    }

    private void Movement() {
        actualPosition = transform.position;

        actualPosition.x += Input.GetAxis("Horizontal") * playerSpeed;
        actualPosition.y += Input.GetAxis("Vertical") * playerSpeed;
    }

    private void ControlAnimation() {
        // Animations 
        if(  playerSpeed != 0) {
            anim.SetFloat(run, Mathf.Abs(Input.GetAxis("Horizontal")) + Mathf.Abs(Input.GetAxis("Vertical")));
        }

        if(Input.GetAxis("Horizontal") < 0) {
            transform.eulerAngles = new Vector2(0,180);
        }

        if(Input.GetAxis("Horizontal") > 0) {
            transform.eulerAngles = new Vector2(0,0);
        }
    }

    private void CameraLimit() {
        if(actualPosition.x > limitX) {
            actualPosition.x = limitX;
        }

        if(actualPosition.x < -limitX) {
            actualPosition.x = -limitX;
        }

        // With an orthographic size of 5, y stays between -3.2 and 0.9.
        if(actualPosition.y > (limitY - wallLimit)) {
            actualPosition.y = limitY - wallLimit;
        }

        if(actualPosition.y < -limitY + 1.8f) {
            actualPosition.y = -limitY + 1.8f;
        }
    }
}
