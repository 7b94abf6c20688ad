/*
 * On Awake, activates only the object in player whose index matches the saved "player" preference
 * and deactivates the rest.
 */
using UnityEngine;

public class PlayerSelected : MonoBehaviour {
    public GameObject[] player;
	// Use this for initialization
	void Awake () {
        for(int i=0;i< player.Length;i++)
        {
            if(PlayerPrefs.GetInt("player")==i)
            {
                player[i].SetActive(true);
            }else
            {
                player[i].SetActive(false);
            }
        }


    }
	
}
