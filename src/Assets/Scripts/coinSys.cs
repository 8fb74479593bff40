/*
 * Destroys the coin object when a Player-tagged collider enters this trigger; coin counting
 * happens in playerHpSystem, not here.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class coinSys : MonoBehaviour
{
    public GameObject coin;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    public void OnTriggerEnter2D(Collider2D collision){
        if (collision.gameObject.CompareTag("Player")) {
            Destroy(coin);
        }
    }
}
