/*
 * Castle quest giver: starts castle music and, when the player presses e inside its trigger,
 * writes dialogue into the shared tip text according to the Manager's quest flags. The first talk
 * sets questGiven. After the princess is saved, the next talk pays a reward once, and
 * questAccepted records that it was paid.
 */
using UnityEngine;

public class King : MonoBehaviour {
    private GameObject gameManager;
    private bool inRange;

	// Use this for initialization
	void Start () {
       
        SoundCotroller.controller.PlayMusic("Castle");
        SoundCotroller.controller.setVolume(0.5f);
        gameManager = GameObject.Find("gameManager");
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            gameManager.GetComponent<Manager>().tipText = "Press e to Interact";
            inRange = true;
        }
    }

    // Called from Update, as a key press lasts one frame and the physics step may miss it or see
    // it twice.
    void Interact()
    {
        if (Input.GetKeyDown("e"))
        {
            // Only before the rescue: the first talk hands out the quest.
            if (!gameManager.GetComponent<Manager>().questGiven && !gameManager.GetComponent<Manager>().princessSaved)
            {
                gameManager.GetComponent<Manager>().tipText = "Please save my daughter! Fiends have her captured up north!";
                gameManager.GetComponent<Manager>().questGiven = true;
                return;
            }
            // The first talk after a rescue the king asked for pays 1000 and sets questAccepted;
            // later talks fall to the thank-you line.
            if (gameManager.GetComponent<Manager>().princessSaved && !gameManager.GetComponent<Manager>().questAccepted &&
                gameManager.GetComponent<Manager>().questGiven)
            {
                gameManager.GetComponent<Manager>().tipText = "Thank you for saving my Daughter! Here is your reward.";
                gameManager.GetComponent<Manager>().gold += 1000;
                gameManager.GetComponent<Manager>().questAccepted = true;
            }else if (gameManager.GetComponent<Manager>().princessSaved)
            {
                gameManager.GetComponent<Manager>().tipText = "Thank you again for saving my Daughter.";
            }
            if (gameManager.GetComponent<Manager>().princessSaved && !gameManager.GetComponent<Manager>().questAccepted && 
                !gameManager.GetComponent<Manager>().questGiven)
            {
                gameManager.GetComponent<Manager>().tipText = "You brave soul! Thank you for saving my Daughter! Here is your reward";
                gameManager.GetComponent<Manager>().gold += 2000;
                gameManager.GetComponent<Manager>().questAccepted = true;
            }
            // Later talks before the rescue get this reminder.
            if (gameManager.GetComponent<Manager>().questGiven && !gameManager.GetComponent<Manager>().princessSaved)
            {
                gameManager.GetComponent<Manager>().tipText = "I beg of you to save my Daughter! She is held captive up North";
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            gameManager.GetComponent<Manager>().tipText = string.Empty;
            inRange = false;
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (inRange)
        {
            Interact();
        }
	}
}
