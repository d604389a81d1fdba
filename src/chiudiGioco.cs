using UnityEngine;

public class chiudiGioco : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Meant for a UI button; Application.Quit does nothing in the Editor.
    /// </summary>
    public void doExitGame()
    {
        Application.Quit();
    }


}
