/*
 * Space toggles a global pause, flipping Time.timeScale between 1 and 0 and scaling the physics
 * step to match.
 */
using UnityEngine;

public class pausa : MonoBehaviour
{
    public float fixedDeltaTime;
    void Start()
    {
        // Saved once so unpausing restores the original step.
        this.fixedDeltaTime=Time.fixedDeltaTime;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            if (Time.timeScale == 1)
            {
                Time.timeScale = 0;
            }
            else{
                Time.timeScale = 1;
            }
            Time.fixedDeltaTime = this.fixedDeltaTime *Time.timeScale;
        }   
    } 
}
