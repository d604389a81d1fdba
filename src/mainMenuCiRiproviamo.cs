/*
 * Moves this object each frame according to userDirection, which other scripts set; only
 * directions equal to fermo, dx or sx have any effect.
 */
using UnityEngine;

public class mainMenuCiRiproviamo : MonoBehaviour
{
    public Vector3 userDirection = Vector3.right;
    private Animator animator;
    public static int movespeed = 4;
    public Vector3 fermo;
    public Vector3 dx;
    public Vector3 sx;
    /// <summary>
    /// Starting x scale; dx faces the object with this value and sx with its negation, flipping the
    /// sprite without resizing it.
    /// </summary>
    float facingScale;

    void Start()
    {
        animator = GetComponent<Animator>();
        facingScale = transform.localScale.x;
    }

    // Update is called once per frame
    void Update()
    {
        // Vector3 equality compares within a small tolerance, so a direction matching none of the
        // three vectors leaves the object still and its animation unchanged.
        if (userDirection == fermo)
        {
            animator.SetBool("moving", false);
            transform.Translate(userDirection * movespeed * Time.deltaTime);
        }
        else if (userDirection == dx)
        {
            transform.localScale = new Vector2(facingScale, transform.localScale.y);
            animator.SetBool("moving", true);
            transform.Translate(userDirection * movespeed * Time.deltaTime);
        }
        else if (userDirection == sx)
        {
            transform.localScale = new Vector2(-facingScale, transform.localScale.y);
            animator.SetBool("moving", true);
            transform.Translate(userDirection * movespeed * Time.deltaTime);
        }
    }
}
