/*
 * Acts on the player's trigger hits only while dstart.pos is 1: a coin tag adds a coin and hides
 * it; any other tag scores the truncated z and sets pos and npos to 2.
 */
using System;
using UnityEngine;
[Serializable]
public class hit : MonoBehaviour
{
    public dstart game;
    // Unity calls this when the player rides into something.
    public virtual void OnTriggerEnter(Collider other)
    {
        if(dstart.pos!=1)
            return;
        if(other.tag=="coin")
        {
            dstart.coinno++;
            game.coinv.text=string.Empty+dstart.coinno;
            other.gameObject.active=false;
        }
        else
        {
            dstart.score=(int)transform.position.z;
            game.scorev.text=string.Empty+dstart.score;
            dstart.pos=2;
            dstart.npos=2;
        }
    }
}
