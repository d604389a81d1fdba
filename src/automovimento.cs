/*
 * Keeps this object walking along userDirection at movespeed units per second, with the animator's
 * moving flag set every frame.
 */
using UnityEngine;

public class automovimento : MonoBehaviour
{
    public Vector3 userDirection = Vector3.right;
    private Animator animator;
    public static int movespeed = 4;

    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        animator.SetBool("moving", true);
        transform.Translate(userDirection * movespeed * Time.deltaTime);
    }
}
