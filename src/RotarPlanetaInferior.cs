using UnityEngine;

public class RotarPlanetaInferior : MonoBehaviour
{
    public float speedX = -20;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // speedX is in degrees per second, and its sign sets the direction.
        transform.Rotate(speedX * Time.deltaTime, 0, 0);
    }
}
