using UnityEngine;

public class Rotate : MonoBehaviour
{
    public float rotY = 40.0f;
    public float rotX;
    public float rotZ;




    void Awake()
    {
    }

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // rotY is degrees per second; rotX and rotZ are not applied.
        transform.Rotate(0, rotY * Time.deltaTime, 0);
    }
}
