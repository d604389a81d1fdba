using UnityEngine;

/// <summary>
/// Holds references set in the inspector. A click currently does nothing.
/// </summary>
public class pausaAutoMovimento : MonoBehaviour
{
    public GameObject otherObject;

    public MonoBehaviour auto;

    public MonoBehaviour movi;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnMouseDown()
    {
    }
}
