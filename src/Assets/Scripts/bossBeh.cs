/*
 * Moves the boss up or down at speed units per second, flipping its x scale with the direction,
 * and reverses each time its trigger enters a collider tagged border.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class bossBeh : MonoBehaviour
{
    public float speed;
    /// <summary>
    /// Starts false, so the boss first moves down.
    /// </summary>
    bool up;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(up){
            transform.Translate(0,1f * Time.deltaTime * speed,0);
            transform.localScale = new Vector2(5,5);
        }
        else{
            transform.Translate(0,-1f * Time.deltaTime * speed,0);
            transform.localScale = new Vector2(-5,5);
        }
    }

    void OnTriggerEnter2D(Collider2D collision){
        if (collision.gameObject.CompareTag("border")) {
            if(up){
                up = false;
            }
            else{
                up = true;
            }
        }
    }
}
