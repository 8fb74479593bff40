/*
 * Patrols the enemy left or right at speed units per second, mirroring its x scale to face the
 * direction of travel, and turns around each time its trigger enters a collider tagged border.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class enebeh : MonoBehaviour
{
    public float speed;
    /// <summary>
    /// Starts false, so the enemy first moves left.
    /// </summary>
    bool right;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(right){
            transform.Translate(1f * Time.deltaTime * speed,0,0);
            transform.localScale = new Vector2(-3,3);
        }
        else{
            transform.Translate(-1f * Time.deltaTime * speed,0,0);
            transform.localScale = new Vector2(3,3);
        }
    }

    void OnTriggerEnter2D(Collider2D collision){
        if (collision.gameObject.CompareTag("border")) {
            if(right){
                right = false;
            }
            else{
                right = true;
            }
        }
    }
}
