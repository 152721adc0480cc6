using UnityEngine;

public class RandomMove : MonoBehaviour
{
    private float tiempo;
    public float cantidad;
    private float segundosEntreMovimientos = 0.3f;

    void Update()
    {
        // Moves at most once every 0.3 s.
        if (Time.time - tiempo >= segundosEntreMovimientos)
        {
            tiempo = Time.time;
            Movimiento();
        }
    }

    void Movimiento()
    {
        transform.Translate(Random.Range(-cantidad, cantidad), Random.Range(-cantidad, cantidad), 0); //Movemos el bichito aleatoriamente.
        // Cantidad is both step and bound: with 4, x at 3.5 stepping +2 reaches 5.5, clamped to 4.
        transform.position = new Vector3(Mathf.Clamp(transform.position.x, -cantidad, cantidad), Mathf.Clamp(transform.position.y, -cantidad, cantidad), 0); //La dispersión no es máxima, el bicho sigue dentro del mapa
    }
}
