using UnityEngine;

[System.Serializable]
public class game_starter : MonoBehaviour {
	  /// <summary>
	  /// Sets the shared start flag on winner. It is meant to be called from a UI event or message.
	  /// </summary>
	  public virtual void  start_thegame (){
	  	  winner.GAME_START = true;
	  }
    public virtual void Main(){}
}
