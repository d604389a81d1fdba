using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class collisionBubble : MonoBehaviour
{
    public Animator animator;
    public bool playerInRange;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps setting "esci" true every frame while the player is in range.
        if(playerInRange == true)
        {
            animator.SetBool("esci", true);
        }
    }

     void OnTriggerEnter2D(Collider2D other)
    {
        // Only the Player-tagged collider shows or hides the bubble.
        if(other.CompareTag("Player"))
        {
            playerInRange = true;
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if(other.CompareTag("Player"))
        {
            // The bubble hides half a second after the player leaves.
            StartCoroutine(bubbleDisappear());
        }
    }

    IEnumerator bubbleDisappear()
    {
        playerInRange = false;
        yield return new WaitForSeconds(0.5f);
        animator.SetBool("esci", false);
        //is i don't put a wait time the animator.setbool("esci", false); is too close with
        //the playerInRange = false 
    }
}
