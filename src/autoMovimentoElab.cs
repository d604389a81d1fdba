/*
 * Plays a fixed routine counted in frames: the object idles, runs right, idles, runs right again,
 * then keeps running while pushed upward, and finally stops.
 */
using UnityEngine;

public class autoMovimentoElab : MonoBehaviour
{
    public Vector3 userDirection = Vector3.right;
    public Animator animator;
    public static int movespeed = 4;
    float facingScale;
    public CharacterController2D controller;
    public Rigidbody2D m_Rigidbody2D;



    void Start()
    {

        // Stores the starting x scale so corriDestra can face right with it and corriSinistra face
        // left with its negation.
        facingScale = transform.localScale.x;
    }

    // Update is called once per frame
    void Update()
    {

        // The windows use Time.frameCount, the frames since the game started, so they are not
        // counted from this scene's load.
        if (Time.frameCount < 100)
        {
            fermo();
        }

        if (Time.frameCount >= 100 && Time.frameCount < 150)
        {
            corriDestra();
        }

        if (Time.frameCount >= 150 && Time.frameCount < 500)
        {
            fermo();
        }

        if (Time.frameCount >= 500 && Time.frameCount < 650)
        {
            corriDestra();
        }


        if (Time.frameCount >= 650 && Time.frameCount < 700)
        {
            corriDestra();
            // AddForce is called on each of these 50 frames, so the upward pushes add up instead
            // of acting once.
            salto();
        }

        if (Time.frameCount >= 700)
        {
            fermo();
        }
    }

    void fermo()
    {
        animator.SetBool("moving", false);

    }

    void corriDestra()
    {
        transform.localScale = new Vector2(facingScale, transform.localScale.y);
        animator.SetBool("moving", true);
        // Moves movespeed units per second along userDirection; at 4 units and 60 frames a second,
        // that is about 0.067 per frame.
        transform.Translate(userDirection * movespeed * Time.deltaTime);
    }

    void corriSinistra()
    {
        transform.localScale = new Vector2(-facingScale, transform.localScale.y);
        animator.SetBool("moving", true);
        transform.Translate(userDirection * movespeed * Time.deltaTime);
    }

    void salto()
    {
        m_Rigidbody2D.AddForce(new Vector2(0f, 400f));
    }

}
