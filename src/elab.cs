/*
 * On click, sets the mainMenuCiRiproviamo walker's userDirection to posi and sets this animator's
 * moving flag.
 */
using UnityEngine;

public class elab : MonoBehaviour
{
    public mainMenuCiRiproviamo cambio;
    public Vector3 posi;
    public Animator animator;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        cambio.userDirection = posi;
        animator.SetBool("moving", true);
    }

}
