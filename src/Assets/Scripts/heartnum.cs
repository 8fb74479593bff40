/*
 * Shows the heart and coin counts as digit sprites, choosing numbers[n] for the value n last
 * passed to gethp or getcoin. playerHpSystem pushes both values whenever they change, and this
 * script redraws every frame.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class heartnum : MonoBehaviour
{
    /// <summary>
    /// Index n holds the sprite for digit n, so seven entries cover 0 to 6.
    /// </summary>
    public Sprite[] numbers = new Sprite[7]; 
    public GameObject heartNums, coinNums;
    int numHeart, CC;

    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        //heartnums
        if(numHeart == 3){
            // Only 1 to 3 hearts are drawn; at 0 or below, or above 3, no branch matches and the
            // previous heart sprite stays.
            heartNums.gameObject.GetComponent<SpriteRenderer>().sprite = numbers[3];
        }
        if(numHeart == 2){
            heartNums.gameObject.GetComponent<SpriteRenderer>().sprite = numbers[2];
        }
                if(numHeart == 1){
            heartNums.gameObject.GetComponent<SpriteRenderer>().sprite = numbers[1];
        }

        //coins
        if(CC == 0){
            // Coin values above 6 likewise leave the last coin sprite in place.
            coinNums.gameObject.GetComponent<SpriteRenderer>().sprite = numbers[0];
        }
        if(CC == 1){
            coinNums.gameObject.GetComponent<SpriteRenderer>().sprite = numbers[1];
        }
        if(CC == 2){
            coinNums.gameObject.GetComponent<SpriteRenderer>().sprite = numbers[2];
        }
        if(CC == 3){
            coinNums.gameObject.GetComponent<SpriteRenderer>().sprite = numbers[3];
        }
        if(CC == 4){
            coinNums.gameObject.GetComponent<SpriteRenderer>().sprite = numbers[4];
        }
        if(CC == 5){
            coinNums.gameObject.GetComponent<SpriteRenderer>().sprite = numbers[5];
        }
        if(CC == 6){
            coinNums.gameObject.GetComponent<SpriteRenderer>().sprite = numbers[6];
        }
    }

    public void gethp(int actHP){
        numHeart = actHP;
    }

    public void getcoin(int actcoin){
        CC = actcoin;
    }
}
