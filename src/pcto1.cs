using UnityEngine;

public class pcto1 : MonoBehaviour
{
    public mainMenuCiRiproviamo cambio;

    public Vector3 posi;

    public Animator animator;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnMouseDown()
    {
        // A click steers the walker toward posi and keeps the walking animation on.
        cambio.userDirection = posi;
        animator.SetBool("moving", true);
    }
}
