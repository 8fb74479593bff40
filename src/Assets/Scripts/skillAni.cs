using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class skillAni : MonoBehaviour
{
    public Sprite on, off;
    bool LoD;
 
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(LoD){
            gameObject.GetComponent<SpriteRenderer>().sprite = on;
        }
        if(!LoD){
            gameObject.GetComponent<SpriteRenderer>().sprite = off;
        }
    }

    public void getnum(bool actbol){
        LoD = actbol;
    }
}
