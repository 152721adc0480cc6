using UnityEngine;

public class RotateCalveno : MonoBehaviour
{
private float rotacion;
public float velocidad =1;
    // Start is called before the first frame update
    void Start()
    {
// Each instance starts at a random Z angle between 0 and 360. After that it turns velocidad
// degrees per second.
rotacion = Random.Range(0f, 360f);

	transform.Rotate(0,0,rotacion); //rotacion es el grado en z
print(rotacion);

    }

    // Update is called once per frame
    void Update()
    {
	transform.Rotate (0, 0, velocidad*Time.deltaTime);

    }
}
