/*
 * Starts cottage music in the player's house and, when the player arrives from the Village scene,
 * moves the Character to a fixed spawn point.
 */
using UnityEngine;

public class PlayerHouseScript : MonoBehaviour {
    private GameObject gameManager;
    private GameObject player;

	void Start () {
        SoundCotroller.controller.PlayMusic("Cottage");
        SoundCotroller.controller.setVolume(0.3f);
        gameManager = GameObject.Find("gameManager");
        player = GameObject.Find("Character");
	
         if (gameManager.GetComponent<Manager>().levelFrom == "Village"){
             player.transform.position = new Vector3(-4.63f, -6.86f, 0);
        }
    }
	
	void Update () {
	
	}
}
