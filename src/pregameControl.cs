/*
 * Walks through a pregame sequence by showing step objects one at a time on key presses, then
 * starts level1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class pregameControl : MonoBehaviour
{
    [SerializeField] GameObject passo1;
    [SerializeField] GameObject passo2;
    [SerializeField] GameObject passo3;
    [SerializeField] GameObject passo4;

    /// <summary>
    /// Starts at 1, so the first press gives 2 and shows passo2; passo1 is never switched here.
    /// </summary>
    private int passo = 1;

    void Start()
    {
        
    }

    void Update()
    {
        if(Input.anyKeyDown) {
            
            // Each key press advances one step; the fourth press leaves for level1.
            passo++;
            
            switch (passo) {
                case 2:
                    passo2.SetActive(true);
                    break;
                case 3:
                    passo3.SetActive(true);
                    break;
                case 4:
                    passo4.SetActive(true);
                    break;
            }

            // No switch case matches 5, so only this check acts on the fourth press and loads the
            // level.
            if(passo == 5) {
                SceneManager.LoadScene("level1");
            }
        }
    }
}
