using UnityEngine;

public class RotacionContnedor : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns -50 degrees per second about local X, whatever the frame rate.
        transform.Rotate(-50 * Time.deltaTime, 0, 0);
    }
}
