/*
 * Shifts the player sideways from the Horizontal axis at speed units per second and adds an upward
 * jump impulse on Jump.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class move : MonoBehaviour
{
    public float speed = 5f;
    public float jump = 7f;
    Rigidbody2D RB;

    void Start()
    {
        RB = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        float xmove = Input.GetAxis("Horizontal");
        transform.position += new Vector3(xmove, 0,0) * Time.deltaTime * speed;

        // Jumps need a vertical speed under 0.1, which mostly holds while the player rests on
        // ground.
        if(Input.GetButtonDown("Jump") && Mathf.Abs(RB.velocity.y) < .1f){
            RB.AddForce(new Vector2(0,jump), ForceMode2D.Impulse);
        } 
    }
}
