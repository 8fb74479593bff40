/*
 * Gives an enemy hp plus the difficulty offset from menuButtons.diffNumber, lowers it by 1 or 3
 * for playerHits or playerHits3 trigger hits, and destroys existence at zero or below.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class hpSystem : MonoBehaviour
{
    public int hp;
    public GameObject existence;
    int activehp, dif;

    // Start is called before the first frame update
    void Start()
    {   
        dif = menuButtons.diffNumber;
        // With hp 3, easy (-2) gives the enemy 1 health and hard (+5) gives it 8.
        hp += dif;
        
        activehp = hp;
    }

    // Update is called once per frame
    void Update()
    {
        if(activehp <= 0){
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

    public void diff(int getDiff){
        dif = getDiff;
    }
}
