/*
 * Follows target in LateUpdate, after movement for the frame has run, clamping the followed x and
 * y to the box from minPosition to maxPosition and keeping its own z.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{
    public Transform target;
    public float smoothing;
        
    public Vector2 maxPosition;
    public Vector2 minPosition;

    void Start()
    {
        
    }

    // Update is called once per frame
    void LateUpdate()
    {
        
        if (transform.position != target.position)
        {
            Vector3 targetPosition = new Vector3(target.position.x, target.position.y, transform.position.z);
            targetPosition.x = Mathf.Clamp(target.position.x, minPosition.x, maxPosition.x);
            targetPosition.y = Mathf.Clamp(target.position.y, minPosition.y, maxPosition.y);
            // Moves the fraction smoothing of the remaining gap each frame: with 0.1, going from x
            // 0 toward 10 it reaches 1, then 1.9.
            transform.position = Vector3.Lerp(transform.position, targetPosition, smoothing);

            
        }
    }
}
