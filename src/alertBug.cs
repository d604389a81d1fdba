/*
 * Fires the click trigger on formuleAnim whenever any 2D collider enters this trigger.
 */
using UnityEngine;

public class alertBug : MonoBehaviour
{
    public Animator formuleAnim;

    void OnTriggerEnter2D(Collider2D other)
    {
        formuleAnim.SetTrigger("click");
    }
}
