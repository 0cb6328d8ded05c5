/*
 * Loads level2 while a collider inside this trigger is within one unit of it and the door's
 * Animator has "open" set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class doorControl : MonoBehaviour
{
    void OnTriggerStay2D(Collider2D collider) {
        float distancia = Vector2.Distance(transform.position, GameObject.Find(collider.name).transform.position);

        if(distancia < 1.0f && GetComponent<Animator>().GetBool("open")) {
            SceneManager.LoadScene("level2");
        }
    }
}
