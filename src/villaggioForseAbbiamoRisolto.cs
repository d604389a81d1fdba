/*
 * Drives the trig animator bool every frame from playerInRange, which a trigger entry sets to
 * quadrato's enabled state and a click clears while toggling quadrato.
 */
using UnityEngine;

public class villaggioForseAbbiamoRisolto : MonoBehaviour
{
    public Animator animator;

    public string trig;

    public bool playerInRange;

    public Collider2D quadrato;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (playerInRange)
        {
            animator.SetBool(trig, true);
        }
        else
        {
            animator.SetBool(trig, false);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        
        // The two checks together make playerInRange mirror quadrato.enabled; any collider, not
        // only the player, counts.
        if (quadrato.enabled)
        {
            playerInRange = true;
        }
        if (!quadrato.enabled)
        {
            playerInRange = false;
        }


    }

    void OnMouseDown()
    {
        playerInRange = false;
        quadrato.enabled = !quadrato.enabled;

    }
}
