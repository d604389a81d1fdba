/*
 * Steers the mainMenuCiRiproviamo walker: any collision sets its direction to posi1, and a click
 * plays this object's sparisci trigger and sets it to posi2.
 */
using UnityEngine;

public class giunglaComePCTO : MonoBehaviour
{
    private Animator animator;
    public CharacterController2D controller;
    public mainMenuCiRiproviamo cambio;
    public Vector3 posi1;
    public Vector3 posi2;

    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter2D()
    {
        cambio.userDirection = posi1;
    }

    void OnMouseDown()
    {
        animator.SetTrigger("sparisci");
        cambio.userDirection = posi2;
    }
 
}
