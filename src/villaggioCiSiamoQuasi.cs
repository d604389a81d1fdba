using UnityEngine;

public class villaggioCiSiamoQuasi : MonoBehaviour
{

    public Animator animator;

    public string trig;

    public bool playerInRange;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (playerInRange)
        {
            // Any collider entering arms this, with no tag check. Once armed, trig stays forced
            // false.
            animator.SetBool(trig,false);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        playerInRange = true;
    }
}
