using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// When playerInRange turns true, Update sets both triggers and points the walker toward posi once,
/// then starts the timed change.
/// </summary>
public class mappaOttieni : MonoBehaviour
{
    public Animator animator;

    public Animator animator2;

    public mainMenuCiRiproviamo cambio;

    public Vector3 posi;

    public Vector3 posi2;

    public bool playerInRange;

    private bool changing;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (playerInRange && !changing)
        {
            changing = true;
            animator.SetTrigger("mappa");
            animator2.SetTrigger("banner");
            cambio.userDirection = posi;
            StartCoroutine(cambiaPosi());
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            playerInRange = true;
        }
    }

    /// <summary>
    /// After five scaled seconds the direction becomes posi2 and the range flag clears. The wait
    /// stops while timeScale is 0.
    /// </summary>
    IEnumerator cambiaPosi()
    {
        yield return new WaitForSeconds(5f);
        cambio.userDirection = posi2;
        playerInRange = false;
        changing = false;
    }
}
