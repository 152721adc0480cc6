/*
 * Brick behaviour: the first hit tints the sprite a random color, and the second hit spawns an
 * explosion colored with that tint. A "psBoom" trigger or a "Jefe" collision explodes it at once.
 */
using UnityEngine;

public class ParticulaColor : MonoBehaviour
{
    public ParticleSystem particulas;
    SpriteRenderer colorLadrillo;
    public GameObject explosion;

    private Color ladCol2;

    /// <summary>
    /// Hit count that starts at 0. CambioImagen acts only when it is 1, and Destruccion fires from
    /// 2 on.
    /// </summary>
    private int toques;
   
    void Awake()
    {
        colorLadrillo = gameObject.GetComponent<SpriteRenderer>();
        // This is the explosion prefab's own ParticleSystem, so the startColor set in Destruccion
        // is carried into each copy Instantiate makes.
        particulas = explosion.GetComponent<ParticleSystem>();
    }

    private void OnTriggerEnter(Collider colision)
    {
        if (colision.tag == "psBoom")
        {
             Destroy(colision);
            Destruccion();
        }
        if (colision.tag == "bala")
        {
          DestruccionPorPartes();
        }



    }

    public void OnCollisionEnter(Collision col)
    {
        // Every collision counts one hit, and a "Jefe" contact also explodes at once. On a brick
        // already hit once, that spawns two explosions.
        if(col.gameObject.tag == "Jefe")
        {
            Destruccion();
        }
    DestruccionPorPartes();
    }
    
    void CambioImagen()
    {
        if (toques == 1)
        {
            colorLadrillo.color = new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f));
            ladCol2 = colorLadrillo.color;
        }
    }


      public void Destruccion() //PARTICULAS CUANDO LA PELOTA EXPLOTE EN LOS BLOQUES //&&& ESTA EN TODOS LOS DETALLES DEL BICHO CRONUM
    {
       
        var mainModule = particulas.main;
        // If the brick was never tinted, ladCol2 is still the default Color, with all channels
        // zero.
        mainModule.startColor = ladCol2;

        


        GameObject efectoCreado = Instantiate(explosion, transform.position + new Vector3(0, 0, -2), Quaternion.identity);
        Destroy(efectoCreado, 2);
    }





    void DestruccionPorPartes() //todos los bichos excepto el tres, 5,9,11
    {
        toques++;
        CambioImagen(); //funcion de cambio de image

       
            // Example: hit 1 tints, hit 2 explodes, and every later hit explodes again because the
            // count only grows.
            if (toques >= 2)
            {
                Destruccion();
            }
        
    }
}
