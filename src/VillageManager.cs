/*
 * Plays the village music at full volume when the scene starts, finds the game manager and the
 * player by name, then moves the player to a spawn point picked from the Manager's levelFrom
 * value, which names the scene the player came from.
 */
using UnityEngine;

public class VillageManager : MonoBehaviour {

	GameObject gameManager;
	GameObject player;

	// Use this for initialization
	void Start () {
		SoundCotroller.controller.PlayMusic ("Village");
		SoundCotroller.controller.setVolume (1.0f);
		// Both lookups must succeed before LoadPosition runs, because it uses these fields without
		// null checks.
		gameManager = GameObject.Find ("gameManager");
		player = GameObject.Find ("Character");
		LoadPosition();


	}

	void LoadPosition () {
		// levelFrom is read only once, at start, so it has to be set before this scene loads.
		string place = gameManager.GetComponent<Manager>().levelFrom;
		// Each known scene name maps to a fixed point with z of 5. Null and unknown names fall
		// back to (-1.96, -1.02, 5), the same spot as "PlayerHouse".
		if (place != null) {
			switch (place) {
				case ("Scene1"):
					player.transform.position = new Vector3 (10.39f, 11.63f, 5);
					break;
				case ("Castle"):
					player.transform.position = new Vector3 (-11.6f, 2.45f, 5);
					break;
				case ("Library"):
					player.transform.position = new Vector3 (-8.14f, -.82f, 5);
					break;
				case ("PlayerHouse"):
					player.transform.position = new Vector3 (-1.96f, -1.02f, 5);
					break;
				case ("Shop"):
					player.transform.position = new Vector3 (1.27f, -1f, 5);
					break;
				case ("Smithy"):
					player.transform.position = new Vector3 (.18f, -4.91f, 5);
					break;
				case ("House1"):
					player.transform.position = new Vector3 (-9.95f, -3.61f, 5);
					break;
				case ("House2"):
					player.transform.position = new Vector3 (-6.8f, -3.63f, 5);
					break;
				case ("House3"):
					player.transform.position = new Vector3 (-4.72f, -3.65f, 5);
					break;
				case ("House4"):
					player.transform.position = new Vector3 (-9.5f, -6.35f, 5);
					break;
				case ("House5"):
					player.transform.position = new Vector3 (-6.87f, -6.39f, 5);
					break;
				case ("House6"):
					player.transform.position = new Vector3 (-3.49f, -6.29f, 5);
					break;
				case ("Cottage"):
					player.transform.position = new Vector3 (-15.1f, -9.2f, 5);
					break;
				case ("Cave"):
					player.transform.position = new Vector3 (10.98f, -7.6f, 5);
					break;
				default:
					player.transform.position = new Vector3 (-1.96f, -1.02f, 5);
					break;
			}
		} else {
			player.transform.position = new Vector3 (-1.96f, -1.02f, 5);
		}

	}

	// Update is called once per frame
	void Update () {
	
	}
}
