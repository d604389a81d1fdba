using UnityEngine;

public class saltaBanner : MonoBehaviour
{
    public CharacterController2D controller;

    bool jump = false;

    public mainMenuCiRiproviamo cambio;

    public Vector3 posi1;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnMouseDown()
    {
        jump = true;
        // jump is true only for this single call, so later moves never jump.
        controller.Move(10f* Time.fixedDeltaTime, false, jump);
        jump = false;
        // The new direction applies after the jump request.
        cambio.userDirection = posi1;
    }
}
