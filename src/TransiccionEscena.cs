using UnityEngine;

public class TransiccionEscena : MonoBehaviour
{
    public GameObject Bichos;
    private float x;
    private float y;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Both axes grow 0.5 per second from 0 and reach 1 after 2 seconds. Z scale stays 0.
        x += 0.5f * Time.deltaTime;
        y += 0.5f * Time.deltaTime;

	Bichos.transform.localScale= new Vector3(x,y, 0);



    }
}
