/*
 * Tracks boss health, lowers it by 1 or 3 per trigger hit from playerHits or playerHits3 objects,
 * reports it each frame to the bossAtt found in Awake, and destroys wall and existence once it
 * reaches zero or below.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class bossHp : MonoBehaviour
{
    public int hp;
    public GameObject wall, existence;
    int activehp;
    bossAtt bossAtt;

    // Start is called before the first frame update
    void Start()
    {
        activehp = hp;
    }

    // Update is called once per frame
    void Update()
    {
        bossAtt.getbhp(activehp);
        
        if(activehp <= 0){
            Destroy(wall);
            Destroy(existence);
        }
    }

    public void OnTriggerEnter2D(Collider2D collision){
        if (collision.gameObject.CompareTag("playerHits")) {
            activehp--;
        }

        if (collision.gameObject.CompareTag("playerHits3")) {
            activehp -= 3;
        }
    }

    void Awake(){
        bossAtt = FindObjectOfType<bossAtt>();
    }
}
