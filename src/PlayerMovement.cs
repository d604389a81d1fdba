/*
 * Gathers input each Update and passes it to the controller in FixedUpdate; the fields carry that
 * input between the two loops.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public CharacterController2D controller;
    public float runSpeed = 40f;

    private float horizontalMove = 0f;
    private bool jump = false;
    private bool crouch = false;

    public Animator animator;

    void Start()
    {

    }

    void Update()
    {
        // GetAxisRaw gives -1 to 1, so with runSpeed 40 a full press means 40 per second, scaled
        // by fixedDeltaTime when passed on.
        horizontalMove = Input.GetAxisRaw("Horizontal") * runSpeed;
        if (Input.GetAxisRaw("Horizontal") != 0)
        {
            animator.SetBool("moving", true);
        }
        else
        {
            animator.SetBool("moving", false);
        }

        if(Input.GetButtonDown("Jump"))
        {
            jump = true;
        }
    
        if(Input.GetButtonDown("Crouch"))
        {
            crouch = true;
        }
        else if(Input.GetButtonUp("Crouch"))
        {
            crouch = false;
        }
    } 

    void FixedUpdate()
    {
        // Move the character
        controller.Move(horizontalMove * Time.fixedDeltaTime, crouch, jump);
        // Cleared after Move so one press jumps once, while crouch stays set until the button is
        // released.
        jump = false;
    }
}
