using UnityEngine;

public class CharacterController2D : MonoBehaviour
{
    public float jumpForce = 400f;
    // Fraction of the speed kept while crouching, between 0 and 1.
    public float crouchSpeed = 0.5f;

    private Rigidbody2D m_Rigidbody2D;

    void Start()
    {
        m_Rigidbody2D = GetComponent<Rigidbody2D>();
    }

    /// <summary>
    /// move is this physics step's horizontal distance; the character faces the way it moves.
    /// </summary>
    public void Move(float move, bool crouch, bool jump)
    {
        if (crouch)
        {
            move *= crouchSpeed;
        }
        transform.Translate(Vector3.right * move);

        if ((move > 0 && transform.localScale.x < 0) || (move < 0 && transform.localScale.x > 0))
        {
            transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
        }

        if (jump)
        {
            m_Rigidbody2D.AddForce(new Vector2(0f, jumpForce));
        }
    }
}
