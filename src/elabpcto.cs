using UnityEngine;

public class elabpcto : MonoBehaviour
{
    public Animator animator;

    public GameObject giocatore;

    public Vector3 userDirection = Vector3.right;

    /// <summary>
    /// Static, so it is shared by all instances. Update resets it to 5 every frame.
    /// </summary>
    public static int movespeed = 5;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnMouseDown()
    {

    }

    // Update is called once per frame
    void Update()
    {
        animator.SetBool("moving",true);
        movespeed = 5;
        // Moves 5 units per second times the length of userDirection, independent of frame rate.
        giocatore.transform.Translate(userDirection*movespeed*Time.deltaTime);
    }
}
