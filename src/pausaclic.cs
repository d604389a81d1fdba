/*
 * A mouse click on this object toggles the global pause, setting Time.timeScale to 0 or 1.
 */
using UnityEngine;

public class pausaclic : MonoBehaviour
{
    public float fixedDeltaTime;
    void Start()
    {
        this.fixedDeltaTime=Time.fixedDeltaTime;
    }

    void OnMouseDown()
    {
        if (Time.timeScale == 1)
            {
                Debug.Log(Time.frameCount);
                Time.timeScale = 0;
            }
            else{
                Time.timeScale = 1;
            }
            // Step is 0 while paused, the saved value otherwise.
            Time.fixedDeltaTime = this.fixedDeltaTime *Time.timeScale;
    }

}
