/*
 * Moves the bullet left along its local x axis at speed units per second, and destroys the bullet
 * object when it touches a collider tagged fireborder or Player.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class bulBeh : MonoBehaviour
{
    public float speed;
    public GameObject bullet;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate( -1f * Time.deltaTime * speed,0,0);
        transform.localScale = new Vector2(1,1);
    }

    void OnTriggerEnter2D(Collider2D collision){
        if (collision.gameObject.CompareTag("fireborder")) {
            Destroy(bullet);
        }

        if (collision.gameObject.CompareTag("Player")) {
            Destroy(bullet);
        }
    }
}
