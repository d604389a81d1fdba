/*
 * Clicking this object fires the click trigger on formuleAnim.
 */
using UnityEngine;

public class formule : MonoBehaviour
{
    public Animator formuleAnim;

    void OnMouseDown()
    {
        formuleAnim.SetTrigger("click");
    }
}
