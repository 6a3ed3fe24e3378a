/*
 * Villager inside a house interior: reads the From name of the interior's door to learn which
 * house this is, chooses that house's music, and reacts when the player presses e inside its
 * trigger. The shop and smithy villagers open their store scenes, and the cottage villager loads
 * the win scene once gold reaches 1000. Anyone else hands over one gold while the player holds 15
 * or fewer.
 */
using UnityEngine;

public class PersonInHouse : MonoBehaviour {
    private string house;
    private bool inRange;
    private GameObject gameManager;

	void Start () {
        gameManager = GameObject.Find("gameManager");
        // Requires an object named HouseInterior with a Door in this scene; its From doubles as
        // the house name.
        house = GameObject.Find("HouseInterior").GetComponent<Door>().From;

        if(house == "Shop")
        {
            // Each known house sets its own track and volume; any other name falls to the Houses
            // track.
            SoundCotroller.controller.PlayMusic("Shop");
            SoundCotroller.controller.setVolume(0.3f);
        }else if(house == "Smithy")
        {
            SoundCotroller.controller.PlayMusic("Cave");
            SoundCotroller.controller.setVolume(0.2f);
        }else if(house == "Cottage")
        {
            SoundCotroller.controller.PlayMusic("Cottage");
            SoundCotroller.controller.setVolume(0.3f);
        }else
        {
            SoundCotroller.controller.PlayMusic("Houses");
            SoundCotroller.controller.setVolume(0.3f);
        }
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        gameManager.GetComponent<Manager>().tipText = "Press e to Interact";
        inRange = true;
    }

    void OnTriggerStay2D(Collider2D other)
    {

    }

    void OnTriggerExit2D(Collider2D other)
    {
        gameManager.GetComponent<Manager>().tipText = string.Empty;
        inRange = false;
    }
	
	void Update () {
        if (inRange == true)
        {
            if (Input.GetKeyDown("e"))
            {
                switch (house)
                {
                    case "Shop":
                        Application.LoadLevel("Store");
                        break;
                    case "Smithy":
                        Application.LoadLevel("SmithStore");
                        break;
                    case "Cottage":
                        // Gold is only checked, not deducted, before the win scene loads.
                        if (gameManager.GetComponent<Manager>().gold >= 1000)
                        {
                            Application.LoadLevel("Win");
                        }else
                        {
                            gameManager.GetComponent<Manager>().tipText = "Oh it's tragic. I need 1000 gold to pay for my medication, whatever shall I do?";
                        }
                            break;
                    default:
                        // Example: at 15 gold a talk gives one, making 16, after which only the
                        // greeting is shown.
                        if (gameManager.GetComponent<Manager>().gold <= 15)
                        {
                            gameManager.GetComponent<Manager>().tipText = "Hi there, have a gold. You look like you could use it.";
                            gameManager.GetComponent<Manager>().gold += 1;
                        }else
                        {
                            gameManager.GetComponent<Manager>().tipText = "Hey, how's your day going? Im doing swell!";
                        }
                        break;
                }
            }
        }
	}
}
