using UnityEngine;

public class slideprez : MonoBehaviour
{
    public Animator animator;

    public bool playerInRange;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing here clears the flag, so after the first entry "attivo" is set every frame.
        if (playerInRange)
        {
            animator.SetBool("attivo", true);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Only colliders tagged Player start the slide.
        if (other.CompareTag("Player"))
        {
            playerInRange = true;
        }
    }
}
