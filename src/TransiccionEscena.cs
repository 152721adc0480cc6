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
        // Both axes grow 0.5 per second from 0 and stay at 1 from 2 seconds on. Z scale stays 0.
        x = Mathf.Min(x + 0.5f * Time.deltaTime, 1f);
        y = Mathf.Min(y + 0.5f * Time.deltaTime, 1f);

	Bichos.transform.localScale= new Vector3(x,y, 0);



    }
}
