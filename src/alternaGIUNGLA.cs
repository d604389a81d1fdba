/*
 * Each click on this object flips the manu bool on both animators together, tracked by controllo,
 * which starts false so the first click sets it true.
 */
using UnityEngine;

public class alternaGIUNGLA : MonoBehaviour
{
    public Animator giocatore;
    public Animator collisioni;
    bool controllo;
    

    void Start()
    {

    }

    void Update()
    {
        
    }

    void OnMouseDown()
    {
        if (controllo == true)
        {
            giocatore.SetBool("manu", false);
            collisioni.SetBool("manu", false);
            controllo = false;

        }
        else if (controllo == false)
        {
            giocatore.SetBool("manu", true);
            collisioni.SetBool("manu", true);
            controllo = true;

        }
    }
}
