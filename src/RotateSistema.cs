using UnityEngine;

public class RotateSistema : MonoBehaviour
{
    public Transform target;
    public float RotationSpeed = 100;
    public float OrbitDegrees = 360f;  //el 360 es porque eso mide el angulo del target

   

    

    void Update()
    {
        transform.Rotate(Vector3.up, RotationSpeed * Time.deltaTime);

        // OrbitDegrees is turned per second around the target, which must be assigned.
        transform.RotateAround(target.position, Vector3.up, OrbitDegrees * Time.deltaTime); //ESTE ES EL QUE MUEVE LA ORBITA


    }
}
