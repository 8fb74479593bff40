/*
 * Destroys the origin object as soon as this object's trigger touches any collider, whatever its
 * tag.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class attackDes : MonoBehaviour
{
    public GameObject origin;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter2D(Collider2D collision){
        Destroy(origin);
    }
}
