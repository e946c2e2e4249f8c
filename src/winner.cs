/*
 * Each frame, this ends the game when size_reduce.ZERO_SIZE is set: it marks THE_END, zeroes
 * size_reduce.REDUCE_SIZE_ON and loads scene 2.
 */
using System;
using UnityEngine;

[Serializable]
public class winner : MonoBehaviour {
    [System.NonSerialized]
    public static bool THE_END = false , GAME_START = false;

    public virtual void Update (){
    if (GAME_START)
    {
    GAME_START = false;
    }
        if (size_reduce.ZERO_SIZE)
        {
        THE_END = true;
        size_reduce.REDUCE_SIZE_ON = 0;
        Application.LoadLevel(2);
        }
    // ZERO_SIZE is cleared every frame, so only a flag raised before this Update runs can trigger
    // the ending.
    size_reduce.ZERO_SIZE = false;
    }
}
