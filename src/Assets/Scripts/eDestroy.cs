using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class eDestroy : MonoBehaviour
{
    public float lifetime = 2f;
    public GameObject eSkil;
    bool Des;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        lifetime -= Time.deltaTime;
        // Destroys only once lifetime has run out and some trigger contact has happened, in either
        // order.
        if(lifetime <= 0 && Des){
        Destroy(eSkil);
        Des = false;
        }
    }

    public void OnTriggerEnter2D(Collider2D collision){
        Des = true;
    }
}
