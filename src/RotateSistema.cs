using UnityEngine;

public class RotateSistema : MonoBehaviour
{
    public Transform target;
    public float RotationSpeed = 100;
    public float OrbitDegrees = 360f;  //el 360 es porque eso mide el angulo del target

   

    

    void Update()
    {
        transform.Rotate(Vector3.up, RotationSpeed * Time.deltaTime);

        // OrbitDegrees is applied whole every frame, without Time.deltaTime. At 360 the position
        // comes back to the same place each frame. target must be assigned.
        transform.RotateAround(target.position, Vector3.up, OrbitDegrees); //ESTE ES EL QUE MUEVE LA ORBITA


    }
}
